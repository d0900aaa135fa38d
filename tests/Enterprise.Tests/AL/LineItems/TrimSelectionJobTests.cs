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
    /// The trim / Cv selection of a line item as a user works it: the line item is calculated,
    /// Trim/Cv on the main window opens the selection dialog on the valve's Cv curves, and the
    /// curve picked there is taken over by the line item.
    /// </summary>
    [Collection("SqlServer")]
    public class TrimSelectionJobTests
    {
        #region fields
        /// <summary>Seeded values of the globe valve's Cv tree: body sizes and trim characteristics.</summary>
        private const int OneInch = 70001;
        private const int TwoInch = 70002;
        private const int EqualPercentage = 70012;
        private const int Linear = 70013;

        private readonly ProgramSession _program;
        #endregion

        public TrimSelectionJobTests(SqlServerFixture server)
        {
            _program = ProgramSession.Open(server);
        }

        #region steps
        /// <summary>
        /// A line item of water service, calculated as the liquid test calculates it.
        /// </summary>
        private static Lineitems CalculatedLineItem(DataRow project)
        {
            Lineitems lineItem = OpenNewLineItem(project);
            ChooseFluid(lineItem, Water);
            CalculateLiquidService(lineItem);
            return lineItem;
        }

        /// <summary>
        /// Clicks Trim/Cv on the main window; once the selection dialog is shown, the user's
        /// clicks in it are made on it (it is modal, so they run from its own message loop).
        /// </summary>
        private static void SelectTrimCv(Action<CVSelection> clicks)
        {
            Timer user = new Timer { Interval = 100 };
            user.Tick += (s, e) =>
            {
                if (CommonAL.CVSelection != null && CommonAL.CVSelection.Visible)
                {
                    user.Stop();
                    // The dialog gets the focus as it opens (the display here has no window
                    // manager to hand it on).
                    ProgramSession.Invoke(CommonAL.CVSelection, "OnActivated", EventArgs.Empty);
                    clicks(CommonAL.CVSelection);
                }
            };
            user.Start();
            try
            {
                CommonAL.MainForm.radBtnTrimCv_Click(null, EventArgs.Empty);
            }
            finally
            {
                user.Stop();
                user.Dispose();
            }
        }

        /// <summary>
        /// Clicks the Cv row of the curve with the given body size and characteristic.
        /// </summary>
        private static void ClickCurve(CVSelection dialog, int bodySize, int characteristic)
        {
            RadGridView curves = ProgramSession.Field<RadGridView>(dialog, "radGridViewValveSelectionCv");
            GridViewRowInfo row = curves.Rows.First(r => Convert.ToString(r.Cells["Type"].Value) == "Cv"
                && Convert.ToInt32(r.Cells[(int)CommonShared.Attributes.BodySize + "_ID"].Value) == bodySize
                && Convert.ToInt32(r.Cells[(int)CommonShared.Attributes.TrimCharacteristic + "_ID"].Value) == characteristic);
            ProgramSession.Invoke(dialog, "radGridViewValveSelectionCv_CellClick", curves, new GridViewCellEventArgs(row, curves.Columns["100%"], null));
        }
        #endregion

        [Fact]
        public void PickedCurve_IsTakenByTheLineItem()
        {
            DataRow project = Project(_program);
            _program.Run(() =>
            {
                Lineitems lineItem = CalculatedLineItem(project);
                try
                {
                    SelectTrimCv(dialog =>
                    {
                        ClickCurve(dialog, TwoInch, Linear);
                        ProgramSession.Invoke(dialog, "btnOk_Click", dialog, EventArgs.Empty);
                    });

                    Assert.True(CommonAL.CheckTrimCvOK);
                    Assert.Equal(TwoInch, lineItem.LineItemBL.SpecSet[CommonShared.Attributes.BodySize].ValueId);
                    Assert.Equal(Linear, lineItem.LineItemBL.SpecSet[CommonShared.Attributes.TrimCharacteristic].ValueId);
                    Assert.Equal("50.6", CommonShared.GetString(lineItem.LineItemBL.SpecSet[CommonShared.Attributes.ValveSizeFlowCoefficient].ValueId));
                }
                finally
                {
                    Close(lineItem);
                }
            });
        }

        [Fact]
        public void KvTicked_ShowsTheKvRows()
        {
            DataRow project = Project(_program);
            bool shown = false;
            int kvRows = 0;
            _program.Run(() =>
            {
                Lineitems lineItem = CalculatedLineItem(project);
                try
                {
                    SelectTrimCv(dialog =>
                    {
                        RadCheckBox kv = ProgramSession.Field<RadCheckBox>(dialog, "radChkBoxKv");
                        shown = kv.Visible;
                        kv.Checked = true;
                        kvRows = ProgramSession.Field<RadGridView>(dialog, "radGridViewValveSelectionCv").Rows
                            .Count(r => Convert.ToString(r.Cells["Type"].Value) == "Kv");
                        ProgramSession.Invoke(dialog, "btnCancel_Click", dialog, EventArgs.Empty);
                    });
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.True(shown, "The Kv box is hidden.");
            Assert.True(kvRows > 0);
        }

        [Fact]
        public void CurveBelowTheRequiredCv_IsRefused()
        {
            DataRow project = Project(_program);
            List<string> messages = _program.Run(() =>
            {
                Lineitems lineItem = CalculatedLineItem(project);
                try
                {
                    int size = lineItem.LineItemBL.SpecSet[CommonShared.Attributes.BodySize].ValueId;

                    // The 1 in equal percentage trim passes a Cv of 12 fully open, below the 16 required.
                    SelectTrimCv(dialog =>
                    {
                        ClickCurve(dialog, OneInch, EqualPercentage);
                        ProgramSession.Invoke(dialog, "btnOk_Click", dialog, EventArgs.Empty);
                        Assert.True(dialog.Visible);
                        ProgramSession.Invoke(dialog, "btnCancel_Click", dialog, EventArgs.Empty);
                    });

                    Assert.False(CommonAL.CheckTrimCvOK);
                    Assert.Equal(size, lineItem.LineItemBL.SpecSet[CommonShared.Attributes.BodySize].ValueId);
                    Assert.NotEqual("", Result(lineItem, Cv, FirstCondition));
                }
                finally
                {
                    Close(lineItem);
                }
            });

            Assert.Contains("Rated Cv does not meet Required Cv.", messages);
        }
    }
}
