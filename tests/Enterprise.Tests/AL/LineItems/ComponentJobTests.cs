/*
 * Drives the modal Add Component dialog of a new globe-valve line item through its product tree,
 * then checks what the line item holds once OK is clicked. AddComponents polls for the dialog with
 * a timer, so the scripted clicks run while the dialog's own loop is active. SelectProduct and
 * Listed reach the dialog's tree and component grid by field name. Each test opens the line item
 * with LineItemJobTests inside the session's Run and closes it in finally, which also restores the
 * user's profile.
 */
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
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// The Add Component dialog of a new line item on the seeded globe valve, opened from the
    /// main window and worked as a user works its product tree.
    /// </summary>
    [Collection("SqlServer")]
    public class ComponentJobTests
    {
        #region fields
        /// <summary>The seeded linear actuator family and its spring-diaphragm actuator.</summary>
        private const int LinearActuator = 40018;
        private const int SpringDiaphragmActuator = 60002;

        private readonly ProgramSession _program;
        #endregion

        public ComponentJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// Opens the Add Component dialog from the main window's button and, once it shows, runs
        /// the user's clicks in it; the dialog is modal, so the clicks come from a timer.
        /// </summary>
        private static void AddComponents(Action<Component> clicks)
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires while the modal
            // dialog keeps the click below from returning; every 100 ms it looks for a visible
            // dialog.
            Timer user = new Timer { Interval = 100 };
            user.Tick += (s, e) =>
            {
                Component dialog = Application.OpenForms.OfType<Component>().FirstOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    // Stopped before the clicks run, so a later tick cannot start the same clicks
                    // again while they are still pumping messages.
                    user.Stop();
                    clicks(dialog);
                }
            };
            user.Start();
            try
            {
                // This call returns only after the dialog closes, which the clicks do with OK; the
                // finally stops and frees the timer even if the dialog never showed or the click
                // threw.
                ProgramSession.Click(CommonAL.MainForm, "rbtnComponentAdd_Click");
            }
            finally
            {
                user.Stop();
                user.Dispose();
            }
        }

        /// <summary>Selects the product's node in the dialog's tree, as a click on it does.</summary>
        private static void SelectProduct(Component dialog, int product)
        {
            RadTreeView tree = ProgramSession.Field<RadTreeView>(dialog, "trvComponentList");
            // Each node carries its product id in its Tag, and a node with no tag converts to 0;
            // First throws when no node has the id, which fails the test.
            tree.SelectedNode = tree.FindNodes(n => Convert.ToInt32(n.Tag) == product).First();
        }

        private static int[] Listed(Component dialog)
        {
            // Gives the product ids of the component grid in row order, so an array comparison
            // checks both which components are listed and their order.
            return ProgramSession.Field<RadGridView>(dialog, "rgvComponent").Rows
                .Select(r => Convert.ToInt32(r.Cells["colProductID"].Value)).ToArray();
        }
        #endregion

        [Fact]
        public void Actuator_AddedInTheDialogBecomesAComponentPage()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    AddComponents(dialog =>
                    {
                        // Before anything is added, only the globe valve picked when the line item
                        // opened is listed.
                        Assert.Equal(new[] { GlobeValve }, Listed(dialog));
                        SelectProduct(dialog, SpringDiaphragmActuator);
                        ProgramSession.Click(dialog, "rbtnAddComponent_Click");
                        Assert.Equal(new[] { GlobeValve, SpringDiaphragmActuator }, Listed(dialog));
                        ProgramSession.Click(dialog, "rbtnOK_Click");
                    });

                    // After OK, the actuator is the component of the actuator type, and the valve
                    // is still the component of the valve type.
                    Assert.Equal(SpringDiaphragmActuator, lineItem.LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Actuator));
                    Assert.Equal(GlobeValve, lineItem.LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Valve));
                    RadPageView components = ProgramSession.Field<RadPageView>(lineItem, "rpvComponent");
                    // The actuator's page is the one whose Tag has the same text as its id; it is
                    // made the selected page before the spec grid is read.
                    components.SelectedPage = components.Pages.First(p => Convert.ToString(p.Tag) == Convert.ToString(SpringDiaphragmActuator));
                    RadGridView specs = ProgramSession.Field<RadGridView>(lineItem, "rgvSpecSet");
                    // The page shows the actuator's own specification.
                    Assert.NotEmpty(specs.Rows);
                    Assert.All(specs.Rows, r => Assert.Equal(SpringDiaphragmActuator, ((ISpec)r.DataBoundItem).ProductId));
                    // The grid's attribute ids must match the actuator's spec set, in the same
                    // order.
                    Assert.Equal(lineItem.LineItemBL.Components[SpringDiaphragmActuator].ComponentSpecSet.Select(x => x.AttribId),
                        specs.Rows.Select(r => ((ISpec)r.DataBoundItem).AttribId));
                }
                finally
                {
                    Close(lineItem);
                }
            });

            // The run gathered no messages.
            Assert.Empty(messages);
        }

        [Fact]
        public void ActuatorFamily_IsACategoryAndIsNotAdded()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    AddComponents(dialog =>
                    {
                        // The family node is a category of the tree, not a product, so adding it
                        // leaves the valve alone in the grid.
                        SelectProduct(dialog, LinearActuator);
                        ProgramSession.Click(dialog, "rbtnAddComponent_Click");
                        Assert.Equal(new[] { GlobeValve }, Listed(dialog));
                        ProgramSession.Click(dialog, "rbtnOK_Click");
                    });

                    // -1 is returned when no component of the actuator type exists; the valve is
                    // still the only component.
                    Assert.Equal(-1, lineItem.LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Actuator));
                    Assert.Equal(new[] { GlobeValve }, lineItem.LineItemBL.Components.Select(c => c.ProductId).ToArray());
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }
    }
}
