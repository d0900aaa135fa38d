using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// Each seeded project, opened with a double click in the Project Manager and saved without a
    /// change, keeps its stored values: the seed holds its rows as the project screen writes them.
    /// </summary>
    [Collection("SqlServer")]
    public class SeededProjectUnchangedSaveJobTests
    {
        private readonly ProgramSession _program;

        public SeededProjectUnchangedSaveJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void SeededProject_SavedUnchangedKeepsItsColumns()
        {
            DataTable seeded = SQLFunctions.GetDataTable("SELECT * FROM Project ORDER BY ProjectID", CommonShared.ConnectionType.User);
            Assert.Equal(2, seeded.Rows.Count);
            foreach (DataRow project in seeded.Rows)
            {
                Assert.Empty(_program.Run(() =>
                {
                    ModifyProject opened = SeededProjectJobTests.OpenFromProjectManager(Convert.ToInt32(project["ProjectID"]));
                    opened.Save();
                    Assert.True(CommonShared.IsProjectSave);
                    ProjectJobTests.CloseWithoutSaving(opened);
                }));

                DataRow saved = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectID = @ID", CommonShared.ConnectionType.User,
                    new SqlParameter("@ID", project["ProjectID"])).Rows[0];
                // Columns that the screen writes from its lists and its user: the type of inquiry and
                // fail position lists (empty, so 0), a user's short name, the user's full name.
                Assert.Empty(new[] { "ProjectType", "FailPosition", "UserHandling", "ModifiedBy" }
                    .Where(column => !Equals(project[column], saved[column]))
                    .Select(column => project["ProjectName"] + " " + column + ": " + project[column] + " -> " + saved[column]));
            }
        }
    }
}
