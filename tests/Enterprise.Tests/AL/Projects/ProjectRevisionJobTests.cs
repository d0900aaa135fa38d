using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.AL.LineItems;
using Enterprise.Tests.Database;
using Shared;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// A project of two line items revised from the Revision Manager: each revised line item
    /// keeps its own service conditions, once, and opens again with them.
    /// </summary>
    [Collection("SqlServer")]
    public class ProjectRevisionJobTests
    {
        private readonly ProgramSession _program;

        public ProjectRevisionJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// The line item quote with RV-1 and RV-2 saved on water, revised once from the Revision
        /// Manager as its OK button revises it.
        /// </summary>
        internal static DataRow RevisedProject(ProgramSession program)
        {
            DataRow project = LineItemJobTests.Project(program);
            program.Run(() =>
            {
                LineItemStatusJobTests.SaveLineItem(project, "RV-1", "1");
                LineItemStatusJobTests.SaveLineItem(project, "RV-2", "2");
                Revise(project);
            });
            return project;
        }

        /// <summary>The project revised once from the Revision Manager, as its OK button revises it.</summary>
        internal static void Revise(DataRow project)
        {
            ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
            using (RevisionManager form = new RevisionManager(CommonAL.RevisionFor.Project))
            {
                form.Show();
                ProgramSession.Click(form, "rbtnCreateRev_Click");
                ProgramSession.Field<Control>(form, "radtxtboxLogmsg").Text = "Second issue";
                ProgramSession.Click(form, "radbtnLogmsgOk_Click");
            }
        }

        /// <summary>The line item of this tag in the project's latest revision.</summary>
        internal static DataRow LatestLineItem(DataRow project, string tag)
        {
            return SQLFunctions.GetDataTable("SELECT * FROM LineItem WHERE ProjectGUID = @Guid AND Tag = @Tag ORDER BY ProjectRevNo DESC, RevNo DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(project["ProjectGUID"])), new SqlParameter("@Tag", tag)).Rows[0];
        }

        /// <summary>The saved service condition rows of the line item's revision.</summary>
        internal static int ConditionRows(DataRow lineItem)
        {
            return Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT COUNT(*) FROM LineItemConditions WHERE LineItemGUID = @Guid AND RevNo = @Rev AND ProjectRevNo = @PRev",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(lineItem["LineItemGUID"])),
                new SqlParameter("@Rev", Convert.ToInt32(lineItem["RevNo"])), new SqlParameter("@PRev", Convert.ToInt32(lineItem["ProjectRevNo"]))));
        }
        #endregion

        [Fact]
        public void RevisedProject_LineItemsReopenWithTheirConditions()
        {
            DataRow project = RevisedProject(_program);
            foreach (string tag in new[] { "RV-1", "RV-2" })
            {
                DataRow revised = LatestLineItem(project, tag);
                Assert.Equal(1, Convert.ToInt32(revised["ProjectRevNo"]));
                Assert.Equal(CommonShared.MaxServiceConditions, ConditionRows(revised));
                _program.Run(() =>
                {
                    LineItemJobTests.UseSeededProfile();
                    Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, Convert.ToString(revised["LineItemGUID"]));
                    try
                    {
                        Assert.Equal(tag, lineItem.LineItemBL.Tag);
                        Assert.Equal(1, lineItem.LineItemBL.ProjectRevNo);
                        Assert.Equal(CommonShared.MaxServiceConditions, lineItem.LineItemBL.ServiceConditions.Count);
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
}
