/*
 * Picks a value in the specification grid of a double-acting actuator the way a user does.
 * PickTorque finds the row for the required-torque attribute, opens its value cell, selects an
 * option by its exact text in the cell's combo box, ends the edit and runs Calculate. The test
 * adds the actuator, calculates water service and opens the actuator tab found by its Tag. It then
 * picks 500 and 1500 and checks the spec's value id, the torque and size boxes, and the label that
 * says no size is available.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AL.CPQ;
using AL.CPQ.Forms;
using BL.Common;
using Enterprise.Tests.AL.Projects;
using Enterprise.Tests.Database;
using Shared;
using Telerik.WinControls.UI;
using Xunit;
using static Enterprise.Tests.AL.LineItems.LineItemJobTests;
using static Enterprise.Tests.AL.LineItems.OrificeAndActuatorJobTests;

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// The required torque of the double-acting actuator picked by its text in the drop-down that
    /// the specification grid shows in the value cell, as a user picks it.
    /// </summary>
    [Collection("SqlServer")]
    public class SpecGridDropDownJobTests
    {
        /// <summary>The double-acting actuator's required torque of 1500 lbf.in.</summary>
        private const int RequiredTorque1500 = 70604;

        private readonly ProgramSession _program;

        public SpecGridDropDownJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        /// <summary>Opens the required torque's value cell, picks an option in its drop-down and leaves the cell.</summary>
        private static Spec PickTorque(Lineitems lineItem, string option)
        {
            // The grid must already be showing the actuator's specs, or the row lookup below finds
            // nothing.
            RadGridView specs = ProgramSession.Field<RadGridView>(lineItem, "rgvSpecSet");
            // Rows bound to something other than a Spec are skipped; First throws if the grid has
            // no RequiredTorque row.
            specs.CurrentRow = specs.Rows.First(r => r.DataBoundItem is Spec && ((Spec)r.DataBoundItem).AttribId == (int)CommonShared.Attributes.RequiredTorque);
            specs.CurrentColumn = specs.Columns["colAttValue"];
            specs.BeginEdit();
            // The grid's "view" field holds a DataGridView; its editing control exists only
            // between BeginEdit and EndEdit and is cast to a ComboBox here.
            ComboBox box = (ComboBox)ProgramSession.Field<DataGridView>(specs, "view").EditingControl;
            // FindStringExact returns -1 when no item has exactly this text, and setting -1 clears
            // the selection instead of throwing.
            box.SelectedIndex = box.FindStringExact(option);
            specs.EndEdit();
            // Calculate is called directly on the main form so that the picked torque sizes the
            // actuator before the results are read.
            CommonAL.MainForm.rbtnCalculate_Click(null, EventArgs.Empty);
            // The current row is still the torque row, and its bound Spec holds the ValueId and
            // ValueStr that the pick left behind.
            return (Spec)specs.CurrentRow.DataBoundItem;
        }

        [Fact]
        public void RequiredTorque_PickedInTheGridsDropDown_IsTheSpecsValueAndSizesTheActuator()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = OpenNewLineItem(project);
                try
                {
                    AddActuator(lineItem, DoubleActingActuator);
                    CalculateWaterService(lineItem);
                    OpenPage(lineItem, "rpvpActuator");
                    RadPageView components = ProgramSession.Field<RadPageView>(lineItem, "rpvComponent");
                    // Tag is an object, so both sides are compared as strings to find the page of
                    // the DoubleActingActuator product.
                    components.SelectedPage = components.Pages.First(p => Convert.ToString(p.Tag) == Convert.ToString(DoubleActingActuator));

                    Spec torque = PickTorque(lineItem, "500");
                    // RequiredTorque500 comes from OrificeAndActuatorJobTests through the static
                    // import.
                    Assert.Equal(RequiredTorque500, torque.ValueId);
                    Assert.Equal("500", ProgramSession.Field<RadTextBox>(lineItem, "radTxtReqTorque").Text);
                    Assert.Equal("RP 400", ProgramSession.Field<RadTextBox>(lineItem, "radTxtActSize").Text);

                    // 1500 lbf.in is more than the largest size gives at 30 psig.
                    torque = PickTorque(lineItem, "1500");
                    // The picked value is kept on the spec even when no actuator size can deliver
                    // it.
                    Assert.Equal(RequiredTorque1500, torque.ValueId);
                    Assert.Equal("1500", torque.ValueStr);
                    Assert.StartsWith("No Actuator size is available", ProgramSession.Field<RadLabel>(lineItem, "radLblNoActSizeAvail").Text);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }
    }
}
