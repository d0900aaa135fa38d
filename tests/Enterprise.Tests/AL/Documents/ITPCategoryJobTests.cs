using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;

namespace Enterprise.Tests.AL.Documents
{
    /// <summary>
    /// Record > ITP on the seeded project Boiler Feed Water: a new plan of the globe valve with a
    /// line ticked on its category page, the agency Customer picked in its Agency 1 cell, saved,
    /// and shown ticked there again on Modify.
    /// </summary>
    [Collection("SqlServer")]
    public class ITPCategoryJobTests
    {
        #region fields
        private const string MaterialTesting = "18002";
        private readonly ProgramSession _program;
        #endregion

        public ITPCategoryJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>
        /// Opens the category page of the tag, as a click on it does, and returns the lines it
        /// shows (link id and tick).
        /// </summary>
        private static List<string> OpenPage(CreateITPMain main, string tag)
        {
            RadPageView pages = ProgramSession.Field<RadPageView>(main, "pvITPCategory");
            pages.SelectedPage = pages.Pages.Cast<RadPageViewPage>().Single(p => Convert.ToString(p.Tag) == tag);
            return ProgramSession.Field<RadGridView>(main, "rgvITPCategoryDetails").Rows.Where(r => r.IsVisible)
                .Select(r => r.Cells["ITP_Link_ID"].Value + "/" + r.Cells["CheckUnCheck"].Value).ToList();
        }

        /// <summary>The text that the current line's Agency 1 cell shows.</summary>
        private static string ShownAgency(RadGridView grid)
        {
            return Convert.ToString(ProgramSession.Field<DataGridView>(grid, "view").Rows[grid.CurrentRow.Index].Cells["Agency1"].FormattedValue);
        }

        [Fact]
        public void ITPCategoryPage_LineTickedAndSaved_IsTickedOnModify()
        {
            int project = Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT ProjectID FROM Project WHERE ProjectName = @Name",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", "Boiler Feed Water")));
            string product = null;
            string title = null;
            object item = null;
            List<string> created = null;
            List<string> modified = null;
            string agencyBefore = null;
            string agencyPicked = null;
            List<string> messages = _program.Run(() =>
            {
                ProjectJobTests.SelectProject(project);
                // New: the plan named and added; on its category page the line clicked in its
                // tick column, then Save. Modify on the plan: the same page.
                DocumentJobTests.WhenOpen<ITPManagement>(management =>
                {
                    DocumentJobTests.WhenOpen<CreateITP>(create =>
                    {
                        product = ProgramSession.Field<RadDropDownList>(create, "ddlProductType").Text;
                        ProgramSession.Field<RadTextBox>(create, "txtITPName").Text = "Inspection Plan";
                        DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                        {
                            title = main.Text;
                            created = OpenPage(main, MaterialTesting);
                            RadGridView grid = ProgramSession.Field<RadGridView>(main, "rgvITPCategoryDetails");
                            grid.CurrentRow = grid.Rows.First(r => r.IsVisible);
                            item = grid.Columns["Item_Desc"].IsVisible ? grid.CurrentRow.Cells["Item_Desc"].Value : null;
                            ProgramSession.Invoke(main, "rgvITPCategoryDetails_CellClick", grid, new GridViewCellEventArgs(grid.CurrentRow, grid.Columns["CheckUnCheck"], null));
                            // The line's Agency 1 cell clicked, its editor opened (the F2 that the
                            // click sends) and Customer picked in the drop-down.
                            agencyBefore = ShownAgency(grid);
                            grid.CurrentColumn = grid.Columns["Agency1"];
                            ProgramSession.Invoke(main, "rgvITPCategoryDetails_CellClick", grid, new GridViewCellEventArgs(grid.CurrentRow, grid.CurrentColumn, null));
                            grid.BeginEdit();
                            ComboBox box = (ComboBox)ProgramSession.Field<DataGridView>(grid, "view").EditingControl;
                            box.SelectedIndex = box.FindStringExact("Customer");
                            grid.EndEdit();
                            agencyPicked = ShownAgency(grid);
                            ProgramSession.Click(main, "btnSave_Click_1");
                            ProgramSession.Click(main, "btnExit_Click_1");
                        });
                        ProgramSession.Click(create, "btnAdd_Click");
                    });
                    ProgramSession.Click(management, "btnNew_Click");
                    DocumentJobTests.WhenOpen<CreateITPMain>(main =>
                    {
                        modified = OpenPage(main, MaterialTesting);
                        ProgramSession.Click(main, "btnExit_Click_1");
                    });
                    ProgramSession.Click(management, "btnModify_Click");
                    ProgramSession.Click(management, "btnClose_Click");
                });
                ProgramSession.Invoke(CommonAL.MainForm, "radButtonElement7_Click");
                DocumentJobTests.ThrowDialogError();
            });

            Assert.Equal("Globe Control Valve", product);
            Assert.Contains("/ Type:Standard  / Applicable To:Globe Control Valve GV /", title);
            Assert.Equal(new[] { "ITP saved successfully." }, messages);
            Assert.Equal(new[] { "2/False" }, created);
            Assert.Equal("Valve shell", item);
            Assert.Equal(new[] { "2/True" }, modified);
            Assert.Equal(string.Empty, agencyBefore);
            Assert.Equal("Customer", agencyPicked);
            Assert.Equal(2, Convert.ToInt32(SQLFunctions.ExecuteScalar("SELECT Agency1 FROM ITP_DTL WHERE ITP_Link_ID = 2 AND CheckUnCheck = 1",
                CommonShared.ConnectionType.User)));
        }
    }
}
