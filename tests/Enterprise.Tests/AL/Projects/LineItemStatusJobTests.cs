using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using DL.Common;
using Enterprise.Tests.AL.LineItems;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Xunit;

namespace Enterprise.Tests.AL.Projects
{
    /// <summary>
    /// The line items' status as the main window sets and reads it: Record > Order locks the
    /// checked line items of the Project Manager, and the Components tab's Tag and Revision lists
    /// open the picked line item and revision.
    /// </summary>
    [Collection("SqlServer")]
    public class LineItemStatusJobTests
    {
        private readonly ProgramSession _program;
        private static DataRow _project;
        private static SqlServerFixture _projectServer;

        public LineItemStatusJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// A quote with four saved line items, TL-1 and TL-2 for the lists and OL-1 and OL-2 to
        /// order, revised once from the Revision Manager, so that each line item has two revisions.
        /// </summary>
        private static DataRow Project(ProgramSession program)
        {
            if (_project == null || _projectServer != program.Server)
            {
                DataRow project = LineItemJobTests.Project(program);
                program.Run(() =>
                {
                    string[] tags = { "TL-1", "TL-2", "OL-1", "OL-2" };
                    for (int i = 0; i < tags.Length; i++)
                    {
                        SaveLineItem(project, tags[i], Convert.ToString(i + 1));
                    }
                    ProjectRevisionJobTests.Revise(project);
                });
                _project = project;
                _projectServer = program.Server;
            }
            return _project;
        }

        /// <summary>
        /// A new line item of the project on water, calculated and saved as the Save command saves it.
        /// </summary>
        internal static void SaveLineItem(DataRow project, string tag, string itemNumber)
        {
            Lineitems lineItem = LineItemJobTests.OpenNewLineItem(project);
            try
            {
                LineItemJobTests.ChooseFluid(lineItem, LineItemJobTests.Water);
                LineItemJobTests.CalculateLiquidService(lineItem);
                ProgramSession.Field<Control>(lineItem, "txtTag").Text = tag;
                ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = itemNumber;
                PricingAndSaveJobTests.Activate(lineItem);
                PricingAndSaveJobTests.SaveFromTheRibbon();
                Assert.True(CommonAL.MainForm.IsLISaved);
            }
            finally
            {
                LineItemJobTests.Close(lineItem);
            }
        }

        /// <summary>
        /// The project's line items in the Project Manager, its line item grid the active grid as a
        /// click into it leaves it.
        /// </summary>
        private static RadGridView LineItemGrid(DataRow project)
        {
            ProjectJobTests.SelectProject(Convert.ToInt32(project["ProjectID"]));
            ProgramSession.Invoke(CommonAL.ProjectManager, "radGridLineitems_Enter", null, EventArgs.Empty);
            return CommonAL.ProjectManager.radGridLineitems;
        }

        private static GridViewRowInfo Row(RadGridView grid, string tag)
        {
            return grid.Rows.Single(r => Convert.ToString(r.Cells["Tag"].Value) == tag);
        }

        /// <summary>
        /// Opens the line item from the Project Manager, as a double click on its row does.
        /// </summary>
        private static void Open(DataRow project, string tag)
        {
            RadGridView grid = LineItemGrid(project);
            grid.CurrentRow = Row(grid, tag);
            CommonAL.ProjectManager.OpenLineItem();
        }

        /// <summary>Picks the item of this text in a list of the Components tab.</summary>
        private static void Pick(RadDropDownListElement list, string text)
        {
            list.SelectedIndex = list.FindStringExact(text);
        }

        /// <summary>Takes the line items open in the main window's dock out of it, unsaved.</summary>
        private static void CloseLineItems()
        {
            foreach (Lineitems lineItem in CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.OfType<HostWindow>().Select(w => w.Content).OfType<Lineitems>().ToList())
            {
                LineItemJobTests.Close(lineItem);
            }
        }

        /// <summary>The line item open in the main window's dock.</summary>
        private static Lineitems OpenDocument()
        {
            return CommonAL.MainForm.radDock1.DockWindows.DocumentWindows.OfType<HostWindow>().Select(w => w.Content).OfType<Lineitems>().Single();
        }
        #endregion

        [Fact]
        public void Order_LocksTheCheckedLineItemsOnce()
        {
            DataRow project = Project(_program);
            // The user confirms the order lock when asked.
            _program.Answer = (text, buttons) => buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
            _program.Run(() =>
            {
                RadGridView grid = LineItemGrid(project);
                Row(grid, "OL-1").Cells["chkboxlineitem"].Value = true;
                Row(grid, "OL-2").Cells["chkboxlineitem"].Value = true;
                ProgramSession.Click(CommonAL.MainForm, "rbtn_orderlocked_Click");

                Assert.Equal("Record(s) Order Locked", CommonAL.MainForm.radLabelStatus.Text);
                foreach (string tag in new[] { "OL-1", "OL-2" })
                {
                    Assert.Equal((int)CommonShared.LineitemStatus.Locked, Convert.ToInt32(Row(grid, tag).Cells["LineItemStatus"].Value));
                    GridDataRowElement shown = new GridDataRowElement(Row(grid, tag));
                    ProgramSession.Invoke(CommonAL.ProjectManager, "radGridLineitems_RowFormatting", grid, new RowFormattingEventArgs(shown));
                    Assert.Equal(Color.FromArgb(225, 228, 219), shown.BackColor);
                }
            });
            DataTable saved = SQLFunctions.GetDataTable("SELECT Tag, LineItemStatus FROM LineItem WHERE ProjectGUID = @Guid AND ProjectRevNo = 1 ORDER BY Tag",
                CommonShared.ConnectionType.User, new SqlParameter("@Guid", Convert.ToString(project["ProjectGUID"])));
            Assert.Equal(new[] { "OL-1 1", "OL-2 1", "TL-1 0", "TL-2 0" }, saved.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).ToArray());

            // Ordered again, they are found locked.
            _program.Run(() =>
            {
                RadGridView grid = LineItemGrid(project);
                Row(grid, "OL-1").Cells["chkboxlineitem"].Value = true;
                Row(grid, "OL-2").Cells["chkboxlineitem"].Value = true;
                ProgramSession.Click(CommonAL.MainForm, "rbtn_orderlocked_Click");
                Assert.Equal("Record Already Locked", CommonAL.MainForm.radLabelStatus.Text);
            });

            // The Tag list does not open a locked line item; picked in the Revision list (which
            // shows its latest revision, so the other one first) it opens read-only, as a won one.
            _program.Answer = (text, buttons) => buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
            _program.Run(() =>
            {
                try
                {
                    Open(project, "TL-1");
                    Pick(CommonAL.MainForm.radDDLList, "OL-1-3");
                    Assert.Equal("TL-1", OpenDocument().LineItemBL.Tag);
                    Pick(CommonAL.MainForm.radddlLineItemRevisions, "0.0");
                    Pick(CommonAL.MainForm.radddlLineItemRevisions, "1.1");
                    Assert.Equal("OL-1", OpenDocument().LineItemBL.Tag);
                    Assert.Equal(1, OpenDocument().LineItemBL.ProjectRevNo);
                    Assert.False(ProgramSession.Field<Control>(OpenDocument(), "txtTag").Enabled);
                }
                finally
                {
                    CloseLineItems();
                }
            });
        }

        [Fact]
        public void TagAndRevisionLists_OpenThePickedLineItemAndRevision()
        {
            DataRow project = Project(_program);
            _program.Answer = (text, buttons) => buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
            _program.Run(() =>
            {
                try
                {
                    Open(project, "TL-1");
                    Assert.Equal("TL-1", OpenDocument().LineItemBL.Tag);

                    Pick(CommonAL.MainForm.radDDLList, "TL-2-2");
                    Assert.Equal("TL-2", OpenDocument().LineItemBL.Tag);
                    Assert.True(ProgramSession.Field<Control>(OpenDocument(), "txtTag").Enabled);
                    Assert.Equal(new[] { "0.0", "1.1" }, CommonAL.MainForm.radddlLineItemRevisions.Items.Select(i => i.Text).ToArray());

                    Pick(CommonAL.MainForm.radddlLineItemRevisions, "0.0");
                    Assert.Equal("TL-2", OpenDocument().LineItemBL.Tag);
                    Assert.Equal(0, OpenDocument().LineItemBL.ProjectRevNo);
                }
                finally
                {
                    CloseLineItems();
                }
            });
        }
    }
}
