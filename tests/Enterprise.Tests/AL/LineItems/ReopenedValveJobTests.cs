/*
 * Saves two new line items of a seeded project and opens each of them again to check the valve
 * type and series on its component page. The first Run creates the items tagged FV-401 and FV-402
 * one after the other. The first item is saved once with an empty item number, and that save must
 * be refused. Both items are then saved with an item number taken from the tag, and their GUIDs
 * are collected. Each GUID is then reopened in a Run of its own, using helpers from
 * LineItemJobTests and PricingAndSaveJobTests.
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
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// Line items of the globe valve in the seeded project Boiler Feed Water, saved and opened
    /// again from the Project Manager: the component page shows the valve type and series they
    /// were saved with.
    /// </summary>
    [Collection("SqlServer")]
    public class ReopenedValveJobTests
    {
        /// <summary>
        /// Session on the shared SQL Server fixture; Run carries out the UI work and returns the
        /// message texts shown during it, which the assertions compare.
        /// </summary>
        private readonly ProgramSession _program;

        public ReopenedValveJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        [Fact]
        public void Reopened_ShowsItsValveTypeAndSeries()
        {
            // Rows[0] throws if the seeded project is missing, so this job depends on the seeded
            // database; the same row feeds both the new-item and the reopen helpers.
            DataRow project = SQLFunctions.GetDataTable("SELECT * FROM Project WHERE ProjectName = @Name", CommonShared.ConnectionType.User,
                new SqlParameter("@Name", "Boiler Feed Water")).Rows[0];
            // Filled inside the first Run and read after it returns, so the reopen loop relies on
            // Run having finished.
            List<string> guids = new List<string>();
            List<string> messages = _program.Run(() =>
            {
                foreach (string tag in new[] { "FV-401", "FV-402" })
                {
                    Lineitems lineItem = OpenNewLineItem(project);
                    try
                    {
                        ChooseFluid(lineItem, Water);
                        CalculateLiquidService(lineItem);
                        ProgramSession.Field<Control>(lineItem, "txtTag").Text = tag;
                        PricingAndSaveJobTests.Activate(lineItem);
                        // The list is still empty only on the first pass (FV-401), so the refused
                        // save happens exactly once, matching the single expected message.
                        if (guids.Count == 0)
                        {
                            // Saved first without its item number, which the line item requires.
                            ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "";
                            PricingAndSaveJobTests.SaveFromTheRibbon();
                            Assert.False(CommonAL.MainForm.IsLISaved);
                        }
                        // Substring(3) drops the first three characters: "FV-401" gives the item
                        // number "401".
                        ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = tag.Substring(3);
                        PricingAndSaveJobTests.SaveFromTheRibbon();
                        Assert.True(CommonAL.MainForm.IsLISaved);
                        // Read only after a save that succeeded; Reopen later finds the item by
                        // this GUID.
                        guids.Add(lineItem.LineItemBL.LineItemGUID);
                    }
                    finally
                    {
                        // In finally so that a failed assertion still closes the tab before the
                        // next pass starts.
                        Close(lineItem);
                    }
                }
            });
            // Only the refused save raises a message; the two saves that succeed add none.
            Assert.Equal(new[] { "* Item field is mandatory. " }, messages);

            foreach (string guid in guids)
            {
                _program.Run(() =>
                {
                    // Every reopen is a separate Run, and each one sets the seeded profile again
                    // before opening.
                    UseSeededProfile();
                    Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                    try
                    {
                        RadDropDownList valveType = ProgramSession.Field<RadDropDownList>(lineItem, "ddlCValveType");
                        RadDropDownList valveSeries = ProgramSession.Field<RadDropDownList>(lineItem, "ddlCValveSeries");
                        // SelectedValue is an object and is converted before it is compared with
                        // the constants from LineItemJobTests.
                        Assert.Equal(ValveType, Convert.ToInt32(valveType.SelectedValue));
                        Assert.Equal("Valve", valveType.Text);
                        Assert.Equal(GlobeValve, Convert.ToInt32(valveSeries.SelectedValue));
                        Assert.Equal("Globe Control Valve GV", valveSeries.Text);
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
