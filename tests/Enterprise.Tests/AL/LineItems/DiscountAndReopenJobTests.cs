/*
 * Works a sized globe-valve line item on water through pricing and saving. The first test asks for
 * a price before and after Set Defaults, then types a percentage discount and checks the totals
 * and the pricing grid. The second test records the valve's shown specifications and saves from
 * the ribbon. It then reopens the saved line item by its GUID in a second Run and compares the
 * two. The helpers read control text and the spec grid by field name.
 */
using System;
using System.Collections.Generic;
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

namespace Enterprise.Tests.AL.LineItems
{
    /// <summary>
    /// A new line item of the seeded globe valve on water: a percentage discount typed after a
    /// price that was first asked for before Set Defaults, and the specifications of the line
    /// item saved and opened again from the Project Manager.
    /// </summary>
    [Collection("SqlServer")]
    public class DiscountAndReopenJobTests
    {
        #region fields
        /// <summary>The valve's model, one of the specifications its rule set gives.</summary>
        private const int Model = 61268;

        private readonly ProgramSession _program;
        #endregion

        public DiscountAndReopenJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        private static string Text(Lineitems lineItem, string control)
        {
            // Reads a named control's text as the form shows it, so prices are compared in the
            // form's own format.
            return ProgramSession.Field<Control>(lineItem, control).Text;
        }

        /// <summary>Each attribute of the valve's specification grid with the value it shows.</summary>
        private static Dictionary<int, string> Shown(Lineitems lineItem)
        {
            // Keeps only rows of the valve itself, keyed by attribute id; ToDictionary throws if
            // the grid lists one attribute of the valve twice.
            return lineItem.rgvSpecSet.Rows.Select(r => (Spec)r.DataBoundItem).Where(s => s.ProductId == GlobeValve)
                .ToDictionary(s => s.AttribId, s => s.ValueStr);
        }
        #endregion

        [Fact]
        public void PercentageDiscount_AfterAnEarlyPriceIsApplied()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = CommercialJobTests.SizedLineItem(project);
                try
                {
                    // Priced before Set Defaults: the base price is not found yet.
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnPriceCalculate_Click");
                    Assert.Equal("0", Text(lineItem, "txtTotalPrice"));

                    CommonAL.MainForm.radButtonSetDefault_Click(null, EventArgs.Empty);
                    ProgramSession.Invoke(CommonAL.MainForm, "rbtnPriceCalculate_Click");
                    Assert.Equal("3900", Text(lineItem, "txtTotalPrice"));
                    ProgramSession.Field<RadDropDownList>(lineItem, "ddlDiscountType").SelectedValue = CommonShared.DiscountTypes.PERCENTAGE;
                    ProgramSession.Field<Control>(lineItem, "txtDiscount").Text = "10";
                    // The discount is applied only when the text box is left, so setting Text
                    // alone leaves the totals as they were; 10 percent of 3900 takes off 390,
                    // leaving 3510 as both the total and the net price.
                    ProgramSession.Invoke(lineItem, "txtDiscount_Leave");

                    Assert.Equal(3510, Number(Text(lineItem, "txtTotalPrice")));
                    Assert.Equal(3510, Number(Text(lineItem, "radtxtboxTotalNetPrice")));
                    // The first row of the pricing grid carries the same 10 as its component-level
                    // discount.
                    Assert.Equal(10, Number(Convert.ToString(ProgramSession.Field<RadGridView>(lineItem, "rgvLineItemPricing").Rows[0].Cells["ComponentLevelDiscount"].Value)));
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Empty(messages);
        }

        [Fact]
        public void Reopened_ShowsEverySpecificationItWasSavedWith()
        {
            DataRow project = Project(_program);
            // Both are filled in the first Run and read in the second, which runs after it, so the
            // reopened form is compared with the form as it was saved.
            Dictionary<int, string> saved = null;
            string guid = null;
            _program.Run(() =>
            {
                Lineitems lineItem = CommercialJobTests.SizedLineItem(project);
                try
                {
                    CommonAL.MainForm.radButtonSetDefault_Click(null, EventArgs.Empty);
                    ProgramSession.Field<Control>(lineItem, "txtTag").Text = "FV-103";
                    ProgramSession.Field<Control>(lineItem, "radTbItemNo").Text = "1";
                    // Taken after defaults, tag and item number are set and before the save, so it
                    // records what the form showed as it was saved.
                    saved = Shown(lineItem);
                    PricingAndSaveJobTests.Activate(lineItem);

                    PricingAndSaveJobTests.SaveFromTheRibbon();

                    // The main window marks the line item saved, and its GUID is what the second
                    // Run reopens it by.
                    Assert.True(CommonAL.MainForm.IsLISaved);
                    guid = lineItem.LineItemBL.LineItemGUID;
                }
                finally
                {
                    Close(lineItem);
                }
            });

            _program.Run(() =>
            {
                // The seeded profile is switched in before reopening, as for a new line item, and
                // Close in finally switches it back.
                UseSeededProfile();
                Lineitems lineItem = PricingAndSaveJobTests.Reopen(project, guid);
                try
                {
                    PricingAndSaveJobTests.ShowValvePage(lineItem);
                    Dictionary<int, string> reopened = Shown(lineItem);
                    // Both sides are ordered by attribute id, so every attribute and value must
                    // match whatever the grid's order; the valve shows 20 of them, the model among
                    // them.
                    Assert.Equal(saved.OrderBy(s => s.Key), reopened.OrderBy(s => s.Key));
                    Assert.Equal(20, reopened.Count);
                    Assert.Equal("Globe Control Valve GV", reopened[Model]);
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }
    }
}
