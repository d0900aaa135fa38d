/*
 * Revises a project through the Revision Manager form and checks what the revision keeps, in the
 * database and in reopened line item windows. RevisedProject builds one shared case: it saves line
 * items RV-1 and RV-2 on a project, revises the project once, and caches the row per server so the
 * tests that use it share a single revision. The tests read the newest line item rows and their
 * condition rows with SQL, reopen each line item to check its revision number, conditions and a
 * computed result, and check that a spec picked on the revised item leaves revision 0 untouched.
 * Another test reads the Revision Manager grid for a seeded project.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.Common;
using DL.Common;
using Enterprise.Tests.AL.LineItems;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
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
        /// <summary>
        /// Opened per test instance from the collection's server fixture; all UI steps run through
        /// its Run.
        /// </summary>
        private readonly ProgramSession _program;
        /// <summary>
        /// Static, unlike _program, so it outlives the per-test instances and the project is
        /// revised only once.
        /// </summary>
        private static DataRow _revised;
        /// <summary>
        /// The server the cached row was built on; a different fixture makes RevisedProject build
        /// and revise a fresh project.
        /// </summary>
        private static SqlServerFixture _revisedServer;

        public ProjectRevisionJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// The line item quote with RV-1 and RV-2 saved on water, revised once from the Revision
        /// Manager as its OK button revises it; once in each session's databases.
        /// </summary>
        internal static DataRow RevisedProject(ProgramSession program)
        {
            // Rebuild when nothing is cached yet or when the cache belongs to another server.
            if (_revised == null || _revisedServer != program.Server)
            {
                DataRow project = LineItemJobTests.Project(program);
                program.Run(() =>
                {
                    LineItemStatusJobTests.SaveLineItem(project, "RV-1", "1");
                    LineItemStatusJobTests.SaveLineItem(project, "RV-2", "2");
                    Revise(project);
                });
                // Set only after Run returns, so if the steps throw nothing is cached and the next
                // call tries again.
                _revised = project;
                _revisedServer = program.Server;
            }
            return _revised;
        }

        /// <summary>The project revised once from the Revision Manager, as its OK button revises it.</summary>
        internal static void Revise(DataRow project)
        {
            // The form is built with only RevisionFor.Project and no project argument, so the
            // project is selected first.
            ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
            using (RevisionManager form = new RevisionManager(CommonAL.RevisionFor.Project))
            {
                form.Show();
                // The log message is typed between Create Revision and the OK click, which is the
                // order this method follows.
                ProgramSession.Click(form, "rbtnCreateRev_Click");
                ProgramSession.Field<Control>(form, "radtxtboxLogmsg").Text = "Second issue";
                ProgramSession.Click(form, "radbtnLogmsgOk_Click");
            }
        }

        /// <summary>The line item of this tag in the project's latest revision.</summary>
        internal static DataRow LatestLineItem(DataRow project, string tag)
        {
            // Newest first by project revision, then line item revision: rows (0,0), (1,0), (1,1)
            // give (1,1) as Rows[0]; no row for the tag makes Rows[0] throw.
            return SQLFunctions.GetDataTable("SELECT * FROM LineItem WHERE ProjectGUID = @Guid AND Tag = @Tag ORDER BY ProjectRevNo DESC, RevNo DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(project["ProjectGUID"])), new SqlParameter("@Tag", tag)).Rows[0];
        }

        /// <summary>The saved service condition rows of the line item's revision.</summary>
        internal static int ConditionRows(DataRow lineItem)
        {
            // All three keys must match, so condition rows saved for other revisions of the same
            // line item are not counted.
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
                // A single revision takes the project from revision 0 to 1.
                Assert.Equal(1, Convert.ToInt32(revised["ProjectRevNo"]));
                // The revised item must carry one row per service condition, MaxServiceConditions
                // in all, and no duplicates.
                Assert.Equal(CommonShared.MaxServiceConditions, ConditionRows(revised));
                _program.Run(() =>
                {
                    LineItemJobTests.UseSeededProfile();
                    // Opens the newest revision's row, found by its GUID.
                    Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, Convert.ToString(revised["LineItemGUID"]));
                    try
                    {
                        Assert.Equal(tag, lineItem.LineItemBL.Tag);
                        Assert.Equal(1, lineItem.LineItemBL.ProjectRevNo);
                        Assert.Equal(CommonShared.MaxServiceConditions, lineItem.LineItemBL.ServiceConditions.Count);
                        // The computed liquid flow result for the first condition must still be
                        // 100 after the revision.
                        Assert.Equal(100, LineItemJobTests.Number(LineItemJobTests.Result(lineItem, LineItemJobTests.FlowLiquid, LineItemJobTests.FirstCondition)));
                    }
                    finally
                    {
                        // In finally so a failed assertion does not leave the window open when the
                        // next tag is checked.
                        LineItemJobTests.Close(lineItem);
                    }
                });
            }
        }

        [Fact]
        public void RevisionManager_ListsTheProjectRevisionWithItsSavedDates()
        {
            // Uses a seeded project found by name instead of the shared revised one.
            DataRow project = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name", CommonShared.ConnectionType.User,
                new SqlParameter("@Name", "Crude Unit Revamp")).Rows[0];
            object[] shown = null;
            _program.Run(() =>
            {
                ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
                using (RevisionManager form = new RevisionManager(CommonAL.RevisionFor.Project))
                {
                    // Both date cells of the first grid row are read while the form exists; it is
                    // disposed when the using block ends.
                    shown = new[] { form.rgvProjectRevision.Rows[0].Cells["SubmissionDate"].Value, form.rgvProjectRevision.Rows[0].Cells["AwardDate"].Value };
                }
            });
            // Assert.Equal compares the arrays element by element, so each shown date must equal
            // the stored column value.
            Assert.Equal(new[] { project["SubmissionDate"], project["AwardDate"] }, shown);
        }

        [Fact]
        public void RevisedLineItem_ASpecPickedAndSaved_LeavesTheEarlierRevisionsSpec()
        {
            const int LeakageClass = 30080, ClassV = 70021;
            DataRow project = RevisedProject(_program);
            string guid = Convert.ToString(LatestLineItem(project, "RV-1")["LineItemGUID"]);
            _program.Run(() =>
            {
                LineItemJobTests.UseSeededProfile();
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    // The leakage class picked in the valve's specification grid, then Save.
                    PricingAndSaveJobTests.ShowValvePage(lineItem);
                    RadGridView specs = lineItem.rgvSpecSet;
                    // First throws if the grid has no row for this attribute.
                    specs.CurrentRow = specs.Rows.First(r => ((Spec)r.DataBoundItem).AttribId == LeakageClass);
                    specs.CurrentColumn = specs.Columns["colAttValue"];
                    // The value is set through the grid's editor between BeginEdit and EndEdit, so
                    // EndEdit commits it to the bound Spec row.
                    specs.BeginEdit();
                    ((RadDropDownListEditor)specs.ActiveEditor).EditorElement.SelectedValue = ClassV;
                    specs.EndEdit();
                    PricingAndSaveJobTests.Activate(lineItem);
                    PricingAndSaveJobTests.SaveFromTheRibbon();
                    Assert.True(CommonAL.MainForm.IsLISaved);
                }
                finally
                {
                    LineItemJobTests.Close(lineItem);
                }
            });

            // Reads the stored value for one project revision; Convert.ToString turns a missing
            // row (null) into an empty string.
            Func<int, string> leakageClass = projectRevNo => Convert.ToString(SQLFunctions.ExecuteScalar(
                "SELECT VALUE_ID FROM SPEC WHERE LineItemGUID = @Guid AND ProjectRevNo = @PRev AND ProductId = @Valve AND ATT_ID = @Att",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", guid), new SqlParameter("@PRev", projectRevNo),
                new SqlParameter("@Valve", LineItemJobTests.GlobeValve), new SqlParameter("@Att", LeakageClass)));
            // The pick is saved to revision 1, the revision reopened above.
            Assert.Equal(ClassV.ToString(), leakageClass(1));
            // Revision 0 must still hold something else; an empty string from a missing row also
            // passes here.
            Assert.NotEqual(ClassV.ToString(), leakageClass(0));
        }
    }
}
