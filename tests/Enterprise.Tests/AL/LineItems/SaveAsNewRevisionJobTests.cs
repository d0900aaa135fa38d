using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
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
            DataRow project = ProjectRevisionJobTests.RevisedProject(_program);
            DataRow revised = ProjectRevisionJobTests.LatestLineItem(project, "RV-1");
            string guid = Convert.ToString(revised["LineItemGUID"]);

            List<string> messages = _program.Run(() =>
            {
                LineItemJobTests.UseSeededProfile();
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    // Refused while a project is open.
                    ModifyProject open = ProjectJobTests.OpenNewProject();
                    PricingAndSaveJobTests.Activate(lineItem);
                    PricingAndSaveJobTests.SaveFromTheRibbon("radMenuItemSaveasRevision");
                    ProjectJobTests.CloseWithoutSaving(open);
                    Assert.Equal(Convert.ToInt32(revised["RevNo"]), lineItem.LineItemBL.RevNo);

                    PricingAndSaveJobTests.Activate(lineItem);
                    PricingAndSaveJobTests.SaveFromTheRibbon("radMenuItemSaveasRevision");
                    Assert.True(CommonAL.MainForm.IsLISaved);
                    Assert.Equal("1.2", ProgramSession.Field<Control>(lineItem, "txtRevision").Text);
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }
            });
            Assert.Equal(new[] { "The action can't be completed because its project is open." }, messages.ToArray());

            DataRow saved = ProjectRevisionJobTests.LatestLineItem(project, "RV-1");
            Assert.Equal(Convert.ToInt32(revised["RevNo"]) + 1, Convert.ToInt32(saved["RevNo"]));
            Assert.Equal(CommonShared.MaxServiceConditions, ProjectRevisionJobTests.ConditionRows(saved));
            _program.Run(() =>
            {
                LineItemJobTests.UseSeededProfile();
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    Assert.Equal(Convert.ToInt32(saved["RevNo"]), lineItem.LineItemBL.RevNo);
                    Assert.Equal("1.2", lineItem.LineItemBL.LineItemDisplayRevNo);
                    Assert.Equal(100, LineItemJobTests.Number(LineItemJobTests.Result(lineItem, LineItemJobTests.FlowLiquid, LineItemJobTests.FirstCondition)));
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }
            });
        }
    }
}
