using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.CPQ;
using DL.Common;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The project screen (quote header) in the main window's dock: a new project created and
    /// saved as the Save command saves it, opened again and edited, revised from the Revision
    /// Manager, and a project without a customer refused.
    /// </summary>
    [Collection("SqlServer")]
    public class ProjectJobTests
    {
        private readonly ProgramSession _program;

        public ProjectJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region the main window's steps
        /// <summary>
        /// Opens a new project in the main window's dock, as Record > New > Project does.
        /// </summary>
        public static ModifyProject OpenNewProject()
        {
            ModifyProject project = new ModifyProject(new ProjectBL(CommonShared.FormMode.New, CommonShared.LoginUserId, 0, 0, ""));
            project.Text = "New Project";
            HostWindow window = CommonAL.MainForm.radDock1.DockControl(project, DockPosition.Right, DockType.Document);
            project.Show();
            window.EnsureVisible();
            return project;
        }

        /// <summary>
        /// Opens a saved project in the dock, as a double click in the Project Manager does.
        /// </summary>
        public static ModifyProject OpenProject(DataRow row)
        {
            ModifyProject project = new ModifyProject(new ProjectBL(CommonShared.FormMode.Edit, Convert.ToInt32(row["UserID"]), Convert.ToInt32(row["ProjectID"]), Convert.ToInt32(row["ProjectRevNo"]), Convert.ToString(row["ProjectGUID"])));
            project.Text = "Project";
            HostWindow window = CommonAL.MainForm.radDock1.DockControl(project, DockPosition.Fill, DockType.Document);
            project.Show();
            window.EnsureVisible();
            return project;
        }

        /// <summary>
        /// Takes the project out of the dock without saving it.
        /// </summary>
        public static void CloseWithoutSaving(ModifyProject project)
        {
            project.NeedSaving = false;
            foreach (DockWindow window in CommonAL.MainForm.radDock1.DockWindows.DocumentWindows)
            {
                if (window is HostWindow && ((HostWindow)window).Content == project)
                {
                    CommonAL.MainForm.radDock1.CloseWindow(window, true);
                    break;
                }
            }
            project.Dispose();
        }

        private static DataRow SavedProject(string name)
        {
            DataTable rows = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name ORDER BY ProjectRevNo DESC",
                CommonShared.ConnectionType.User, new SqlParameter("@Name", name));
            return rows.Rows.Count > 0 ? rows.Rows[0] : null;
        }

        private static string FirstCustomer()
        {
            return Convert.ToString(SQLFunctions.ExecuteScalar("SELECT Customer FROM CustomerInfo WHERE CustomerID = (SELECT MIN(CustomerID) FROM CustomerInfo)", CommonShared.ConnectionType.User));
        }
        #endregion

        [Fact]
        public void Project_CreatedSavedAndEdited()
        {
            string customer = FirstCustomer();
            _program.Run(() =>
            {
                ModifyProject project = OpenNewProject();
                try
                {
                    ProgramSession.Field<Control>(project, "radTxtproject").Text = "Harbour Pump Station";
                    ProgramSession.Field<RadDropDownList>(project, "radddlCustName").Text = customer;
                    project.Save();
                    Assert.True(CommonShared.IsProjectSave);
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });
            DataRow saved = SavedProject("Harbour Pump Station");
            Assert.NotNull(saved);
            Assert.Equal(customer, Convert.ToString(saved["Customer"]));

            _program.Run(() =>
            {
                ModifyProject project = OpenProject(saved);
                try
                {
                    Assert.Equal("Harbour Pump Station", ProgramSession.Field<Control>(project, "radTxtproject").Text);
                    ProgramSession.Field<Control>(project, "radTxtproject").Text = "Harbour Pump Station East";
                    project.Save();
                    Assert.True(CommonShared.IsProjectSave);
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });
            DataRow edited = SavedProject("Harbour Pump Station East");
            Assert.NotNull(edited);
            Assert.Equal(Convert.ToInt32(saved["ProjectID"]), Convert.ToInt32(edited["ProjectID"]));
        }

        [Fact]
        public void Project_WithoutCustomerIsRefused()
        {
            List<string> messages = _program.Run(() =>
            {
                ModifyProject project = OpenNewProject();
                try
                {
                    ProgramSession.Field<Control>(project, "radTxtproject").Text = "Orphan Quote";
                    project.Save();
                    Assert.False(CommonShared.IsProjectSave);
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });

            Assert.Contains("* Required fields are mandatory. ", messages);
            Assert.Null(SavedProject("Orphan Quote"));
        }

        [Fact]
        public void Project_RevisedFromTheRevisionManager()
        {
            string customer = FirstCustomer();
            _program.Run(() =>
            {
                ModifyProject project = OpenNewProject();
                try
                {
                    ProgramSession.Field<Control>(project, "radTxtproject").Text = "Quarry Slurry Line";
                    ProgramSession.Field<RadDropDownList>(project, "radddlCustName").Text = customer;
                    project.Save();
                }
                finally
                {
                    CloseWithoutSaving(project);
                }
            });
            DataRow saved = SavedProject("Quarry Slurry Line");
            Assert.NotNull(saved);
            int revision = Convert.ToInt32(saved["ProjectRevNo"]);

            _program.Run(() =>
            {
                // The project is the current row of the Project Manager, as a click leaves it.
                CommonAL.ProjectManager.Refreshgrid();
                foreach (GridViewRowInfo row in CommonAL.ProjectManager.radGridProjects.Rows)
                {
                    if (Convert.ToInt32(row.Cells["ProjectID"].Value) == Convert.ToInt32(saved["ProjectID"]))
                    {
                        CommonAL.ProjectManager.radGridProjects.CurrentRow = row;
                    }
                }
                try { var dbl = new ProjectBL(CommonShared.FormMode.Insert, 1, Convert.ToInt32(saved["ProjectID"]), 0, Convert.ToString(saved["ProjectGUID"])); System.Console.Error.WriteLine("DBG2 " + dbl.ProjectName + " " + dbl.BaseDL.WhereClause); } catch (Exception ex) { System.Console.Error.WriteLine("DBG3 " + ex); }
                using (RevisionManager form = new RevisionManager(CommonAL.RevisionFor.Project))
                {
                    form.Show();
                    foreach (GridViewRowInfo r in form.rgvProjectRevision.Rows) System.Console.Error.WriteLine("DBG " + string.Join(",", r.Cells.Cast<GridViewCellInfo>().Select(c => c.ColumnInfo.Name + "=" + c.Value)));
                    ProgramSession.Click(form, "rbtnCreateRev_Click");
                    System.Console.Error.WriteLine("DBG4 [" + Convert.ToString(form.rgvProjectRevision.Rows[0].Cells["ProjectGUID"].Value) + "] " + Convert.ToInt32(form.rgvProjectRevision.Rows[0].Cells["ProjectID"].Value) + " " + Convert.ToInt32(form.rgvProjectRevision.Rows[0].Cells["UserID"].Value) + " " + Convert.ToInt32(form.rgvProjectRevision.Rows[0].Cells["RevNo"].Value) + " rows=" + CommonAL.ProjectManager.radGridLineitems.RowCount);
                    ProgramSession.Field<Control>(form, "radtxtboxLogmsg").Text = "Flow raised to 120 m3/h";
                    ProgramSession.Click(form, "radbtnLogmsgOk_Click");
                }
            });

            DataRow revised = SavedProject("Quarry Slurry Line");
            Assert.Equal(revision + 1, Convert.ToInt32(revised["ProjectRevNo"]));
            Assert.Equal(Convert.ToString(saved["ProjectGUID"]), Convert.ToString(revised["ProjectGUID"]));
        }
    }
}
