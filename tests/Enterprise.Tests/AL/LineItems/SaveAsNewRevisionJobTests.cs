/*
 * Two jobs for the Save as new revision ribbon item. The first job reopens the newest RV-1 row of
 * a revised project. With a new project open, the command must be refused and RevNo must stay the
 * same. With the project closed, the item saves as display revision 1.2. The database then shows a
 * RevNo one higher with a full set of service-condition rows, and a second reopen gives the same
 * values. The second job saves a new item, reopens it beside another new item that is saved first,
 * and then takes the revision from the reopened item. Afterwards only two rows may share its GUID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Xunit;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// Home > Save > Save as new revision on an open line item of a revised project: refused while
    /// a project is open, then saved as the line item's next revision, which opens again.
    /// </summary>
    [Collection("SqlServer")]
    public class SaveAsNewRevisionJobTests
    {
        private readonly ProgramSession _program;

        public SaveAsNewRevisionJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void LineItem_SavedAsNewRevisionAndReopened()
        {
            // RevisedProject supplies a project that already has a revision; LatestLineItem picks
            // the newest RV-1 row in it, and its RevNo is the baseline for every later comparison.
            DataRow project = ProjectRevisionJobTests.RevisedProject(_program);
            DataRow revised = ProjectRevisionJobTests.LatestLineItem(project, "RV-1");
            // The GUID stays the same from one revision to the next, so this one value reopens the
            // item both before and after the new revision.
            string guid = Convert.ToString(revised["LineItemGUID"]);

            List<string> messages = _program.Run(() =>
            {
                LineItemJobTests.UseSeededProfile();
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    // Refused while a project is open.
                    ModifyProject open = ProjectJobTests.OpenNewProject();
                    // The line item is activated again after the project screen opens, so that the
                    // ribbon command is given while the item is the active document.
                    PricingAndSaveJobTests.Activate(lineItem);
                    PricingAndSaveJobTests.SaveFromTheRibbon("radMenuItemSaveasRevision");
                    // The project is closed before the check; the refusal shows here as an
                    // unchanged RevNo and after Run as the only message.
                    ProjectJobTests.CloseWithoutSaving(open);
                    Assert.Equal(Convert.ToInt32(revised["RevNo"]), lineItem.LineItemBL.RevNo);

                    PricingAndSaveJobTests.Activate(lineItem);
                    // With no project open, the same command now goes through.
                    PricingAndSaveJobTests.SaveFromTheRibbon("radMenuItemSaveasRevision");
                    Assert.True(CommonAL.MainForm.IsLISaved);
                    // The same "1.2" is checked again on LineItemDisplayRevNo after the reopen, so
                    // the screen and the stored display revision agree.
                    Assert.Equal("1.2", ProgramSession.Field<Control>(lineItem, "txtRevision").Text);
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }
            });
            // Exactly one message is expected, the refusal; the save that succeeds shows none.
            Assert.Equal(new[] { "The action can't be completed because its project is open." }, messages.ToArray());

            DataRow saved = ProjectRevisionJobTests.LatestLineItem(project, "RV-1");
            // The newest row must be one revision above the row it was reopened from: reopened at
            // 3, saved at 4.
            Assert.Equal(Convert.ToInt32(revised["RevNo"]) + 1, Convert.ToInt32(saved["RevNo"]));
            // All CommonShared.MaxServiceConditions condition rows must have been written with the
            // new revision.
            Assert.Equal(CommonShared.MaxServiceConditions, ProjectRevisionJobTests.ConditionRows(saved));
            _program.Run(() =>
            {
                LineItemJobTests.UseSeededProfile();
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    Assert.Equal(Convert.ToInt32(saved["RevNo"]), lineItem.LineItemBL.RevNo);
                    Assert.Equal("1.2", lineItem.LineItemBL.LineItemDisplayRevNo);
                    // The first liquid flow condition still reads 100 after the reopen, which
                    // shows that the service data came across to the new revision.
                    Assert.Equal(100, LineItemJobTests.Number(LineItemJobTests.Result(lineItem, LineItemJobTests.FlowLiquid, LineItemJobTests.FirstCondition)));
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }
            });
        }

        [Fact]
        public void LineItem_SavedAsNewRevisionBesideAnotherOpenLineItem_MakesOneRevision()
        {
            DataRow project = LineItemJobTests.Project(_program);
            // Set inside the first Run and used by the second; it stays null if the save fails
            // before this point.
            string guid = null;
            _program.Run(() =>
            {
                Lineitems lineItem = PricingAndSaveJobTests.CalculatedLineItem(project);
                try
                {
                    ProgramSession.Field<Control>(lineItem, "txtTag").Text = "SR-1";
                    ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "51";
                    PricingAndSaveJobTests.SaveFromTheRibbon();
                    Assert.True(CommonAL.MainForm.IsLISaved);
                    guid = lineItem.LineItemBL.LineItemGUID;
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }
            });

            _program.Run(() =>
            {
                LineItemJobTests.UseSeededProfile();
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                // Opened after the reopened item, so two line items of the project are open at the
                // same time.
                Lineitems other = PricingAndSaveJobTests.CalculatedLineItem(project);
                try
                {
                    ProgramSession.Field<Control>(other, "txtTag").Text = "SR-2";
                    ProgramSession.Field<Control>(other, "radTbItemNo").Text = "52";
                    // The plain Save acts on the item that is active now, the newly opened SR-2.
                    PricingAndSaveJobTests.SaveFromTheRibbon();
                    Assert.True(CommonAL.MainForm.IsLISaved);

                    // The reopened item is activated before Save as new revision, so the revision
                    // comes from it and not from SR-2.
                    PricingAndSaveJobTests.Activate(lineItem);
                    PricingAndSaveJobTests.SaveFromTheRibbon("radMenuItemSaveasRevision");
                    Assert.True(CommonAL.MainForm.IsLISaved);
                }
                finally
                {
                    // From here on, any question is answered No and an OK box is acknowledged, so
                    // closing does not save either item again and the count below comes only from
                    // the saves above.
                    _program.Answer = (text, buttons) => buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
                    LineItemJobTests.Close(other);
                    LineItemJobTests.Close(lineItem);
                }
            });

            // The revision it was opened at and the one new revision.
            Assert.Equal(2, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM LineItem WHERE LineItemGUID = @Guid",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", guid))));
        }
    }
}
