/*
 * Keeps five ordered lists of commercial text entries (delivery terms, payment conditions,
 * delivery time, warranty, bid validity), each with its own grid, text box, Add button and Up/Down
 * buttons. Load fills every grid from CommonBL, keyed by a table-name string. Clicking a grid row
 * copies its text into that list's box and puts the form in modify mode for that grid; Add then
 * either inserts a new entry or updates the selected one through CommercialOptionManagerBL.Save
 * and reloads only that grid. Up/Down change only the grid's row order, and those positions reach
 * storage only when Save rewrites every row's Sequence. Each table-name string must stay paired
 * with the same grid in every handler.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using Shared;
using BL.CPQ;

namespace AL.CPQ.Forms
{
    public partial class CommercialOptionManager : AL.Common.ModalForm
    {
        /// <summary>
        /// AddMode and ModifyMode are form-wide, so one flag pair is shared by all five lists.
        /// ModifyGrid records which grid was clicked, so only that grid's Add button runs in
        /// modify mode until a modify succeeds.
        /// </summary>
        bool AddMode;
        bool ModifyMode;
        /// <summary>
        /// Stays null until the first row click, and null never equals a grid, so before any click
        /// every Add handler takes its insert branch.
        /// </summary>
        RadGridView ModifyGrid;

        public CommercialOptionManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grids are filled before AddMode is set. Even before Load runs, an Add click would
        /// take the insert path, because ModifyGrid is still null.
        /// </summary>
        private void CommercialOptionManager_Load(object sender, EventArgs e)
        {
            // These strings are the same keys the Add handlers and SaveData pass to CommonBL and
            // CommercialOptionManagerBL, so a grid must be bound, added to and saved under one
            // matching name.
            BindCommercialOfferDataGrid("DeliveryTerms", rgvAllDeliveryTerms);
            BindCommercialOfferDataGrid("PaymentConditions", rgvAllPaymentCond);
            BindCommercialOfferDataGrid("DeliveryTime", rgvAllDeliveryTime);
            BindCommercialOfferDataGrid("Warranty", rgvAllWarranty);
            BindCommercialOfferDataGrid("BidValidity", rgvAllBidValidity);
            // AddMode and ModifyMode are only ever set as opposites here and in the click and
            // modify paths, so exactly one of them is true after Load.
            AddMode = true;
        }

        /// <summary>
        /// Rebuilds one grid from storage. Grid rows follow the DataTable's row order, and the
        /// grid's sorting is turned off, so rows are never reordered by Sequence on this side. Any
        /// unsaved Up/Down moves in the grid are lost.
        /// </summary>
        private void BindCommercialOfferDataGrid(string ControlName, RadGridView rgvControl)
        {
            // Clearing first lets the Add handlers call this again after a save without
            // duplicating rows.
            rgvControl.Rows.Clear();

            // Any table name returns its own DataTable, read by the column names ID, Details and
            // Sequence below.
            DataTable dtCommercialData = CommonBL.GetCommercialData(ControlName);

            for (int i = 0; i < dtCommercialData.Rows.Count; i++)
            {
                // The values are positional and match the designer's column order: hidden ID,
                // visible Details, hidden sequence column. Reordering those columns would shift
                // the values. Convert.ToInt32 throws on a DBNull ID or Sequence, so both must be
                // filled.
                rgvControl.Rows.Add(
                    Convert.ToInt32(dtCommercialData.Rows[i]["ID"]),
                    dtCommercialData.Rows[i]["Details"].ToString(),
                    Convert.ToInt32(dtCommercialData.Rows[i]["Sequence"])
                    );
            }
        }

        /// <summary>
        /// Moves the current row one place up in the grid only. Example: rows A,B,C with B current
        /// (index 1) become B,A,C through Move(1, 0).
        /// </summary>
        private void radbtnDeliveryTermsUp_Click(object sender, EventArgs e)
        {
            int CurrentIndex = rgvAllDeliveryTerms.Rows.IndexOf(rgvAllDeliveryTerms.CurrentRow);
            // Index 0 is already the top row, so nothing moves; the row is still scrolled into
            // view below.
            if (CurrentIndex > 0)
            {

                CurrentIndex = rgvAllDeliveryTerms.Rows.IndexOf(rgvAllDeliveryTerms.CurrentRow);
                rgvAllDeliveryTerms.Rows.Move(CurrentIndex, CurrentIndex - 1);
            }
            // Keeps the moved row scrolled into view, and skips this when the grid has no current
            // row.
            if (rgvAllDeliveryTerms.CurrentRow != null)
                rgvAllDeliveryTerms.CurrentRow.EnsureVisible();
        }

        /// <summary>
        /// Moves the current row one place down in the grid only. Example: rows A,B,C with A
        /// current (index 0) become B,A,C through Move(0, 1).
        /// </summary>
        private void radbtnDeliveryTermsDown_Click(object sender, EventArgs e)
        {
            // With zero or one row there is nowhere to move, so the whole step, including
            // scrolling, is skipped.
            if (rgvAllDeliveryTerms.RowCount > 1)
            {
                int CurrentIndex = rgvAllDeliveryTerms.Rows.IndexOf(rgvAllDeliveryTerms.CurrentRow);
                // Compares against the last row's Index so the bottom row is never moved past the
                // end.
                if (CurrentIndex != (rgvAllDeliveryTerms.Rows[rgvAllDeliveryTerms.Rows.Count - 1]).Index)
                {
                    CurrentIndex = rgvAllDeliveryTerms.Rows.IndexOf(rgvAllDeliveryTerms.CurrentRow);
                    rgvAllDeliveryTerms.Rows.Move(CurrentIndex, CurrentIndex + 1);
                }
                rgvAllDeliveryTerms.CurrentRow.EnsureVisible();
            }
        }

        /// <summary>
        /// Same upward move as the delivery-terms Up button, applied to the payment-conditions
        /// grid.
        /// </summary>
        private void radbtnPaymentCondUp_Click(object sender, EventArgs e)
        {
            int CurrentIndex = rgvAllPaymentCond.Rows.IndexOf(rgvAllPaymentCond.CurrentRow);
            if (CurrentIndex > 0)
            {

                CurrentIndex = rgvAllPaymentCond.Rows.IndexOf(rgvAllPaymentCond.CurrentRow);
                rgvAllPaymentCond.Rows.Move(CurrentIndex, CurrentIndex - 1);
            }
            if (rgvAllPaymentCond.CurrentRow != null)
                rgvAllPaymentCond.CurrentRow.EnsureVisible();
        }

        /// <summary>
        /// Same downward move as the delivery-terms Down button, on the payment-conditions grid;
        /// the new order is stored only by Save.
        /// </summary>
        private void radbtnPaymentCondDown_Click(object sender, EventArgs e)
        {
            if (rgvAllPaymentCond.RowCount > 1)
            {
                int CurrentIndex = rgvAllPaymentCond.Rows.IndexOf(rgvAllPaymentCond.CurrentRow);
                if (CurrentIndex != (rgvAllPaymentCond.Rows[rgvAllPaymentCond.Rows.Count - 1]).Index)
                {
                    CurrentIndex = rgvAllPaymentCond.Rows.IndexOf(rgvAllPaymentCond.CurrentRow);
                    rgvAllPaymentCond.Rows.Move(CurrentIndex, CurrentIndex + 1);
                }
                rgvAllPaymentCond.CurrentRow.EnsureVisible();
            }
        }

        /// <summary>
        /// Upward move for the delivery-time grid; the top row (index 0) stays where it is.
        /// </summary>
        private void radbtnDeliveryTimeUp_Click(object sender, EventArgs e)
        {
            int CurrentIndex = rgvAllDeliveryTime.Rows.IndexOf(rgvAllDeliveryTime.CurrentRow);
            if (CurrentIndex > 0)
            {

                CurrentIndex = rgvAllDeliveryTime.Rows.IndexOf(rgvAllDeliveryTime.CurrentRow);
                rgvAllDeliveryTime.Rows.Move(CurrentIndex, CurrentIndex - 1);
            }
            if (rgvAllDeliveryTime.CurrentRow != null)
                rgvAllDeliveryTime.CurrentRow.EnsureVisible();
        }

        /// <summary>
        /// Downward move for the delivery-time grid; the last row stays where it is.
        /// </summary>
        private void radbtnDeliveryTimeDown_Click(object sender, EventArgs e)
        {
            if (rgvAllDeliveryTime.RowCount > 1)
            {
                int CurrentIndex = rgvAllDeliveryTime.Rows.IndexOf(rgvAllDeliveryTime.CurrentRow);
                if (CurrentIndex != (rgvAllDeliveryTime.Rows[rgvAllDeliveryTime.Rows.Count - 1]).Index)
                {
                    CurrentIndex = rgvAllDeliveryTime.Rows.IndexOf(rgvAllDeliveryTime.CurrentRow);
                    rgvAllDeliveryTime.Rows.Move(CurrentIndex, CurrentIndex + 1);
                }
                rgvAllDeliveryTime.CurrentRow.EnsureVisible();
            }
        }

        /// <summary>
        /// Downward move for the warranty grid, guarded the same way by the row count and the
        /// last-row check.
        /// </summary>
        private void radbtnWarrantyDown_Click(object sender, EventArgs e)
        {
            if (rgvAllWarranty.RowCount > 1)
            {
                int CurrentIndex = rgvAllWarranty.Rows.IndexOf(rgvAllWarranty.CurrentRow);
                if (CurrentIndex != (rgvAllWarranty.Rows[rgvAllWarranty.Rows.Count - 1]).Index)
                {
                    CurrentIndex = rgvAllWarranty.Rows.IndexOf(rgvAllWarranty.CurrentRow);
                    rgvAllWarranty.Rows.Move(CurrentIndex, CurrentIndex + 1);
                }
                rgvAllWarranty.CurrentRow.EnsureVisible();
            }
        }

        /// <summary>
        /// Upward move for the warranty grid; the new position becomes the stored Sequence only
        /// when Save runs.
        /// </summary>
        private void radbtnWarrantyUp_Click(object sender, EventArgs e)
        {
            int CurrentIndex = rgvAllWarranty.Rows.IndexOf(rgvAllWarranty.CurrentRow);
            if (CurrentIndex > 0)
            {

                CurrentIndex = rgvAllWarranty.Rows.IndexOf(rgvAllWarranty.CurrentRow);
                rgvAllWarranty.Rows.Move(CurrentIndex, CurrentIndex - 1);
            }
            if (rgvAllWarranty.CurrentRow != null)
                rgvAllWarranty.CurrentRow.EnsureVisible();
        }

        /// <summary>
        /// Downward move for the bid-validity grid.
        /// </summary>
        private void radbtnBidValidityDown_Click(object sender, EventArgs e)
        {
            if (rgvAllBidValidity.RowCount > 1)
            {
                int CurrentIndex = rgvAllBidValidity.Rows.IndexOf(rgvAllBidValidity.CurrentRow);
                if (CurrentIndex != (rgvAllBidValidity.Rows[rgvAllBidValidity.Rows.Count - 1]).Index)
                {
                    CurrentIndex = rgvAllBidValidity.Rows.IndexOf(rgvAllBidValidity.CurrentRow);
                    rgvAllBidValidity.Rows.Move(CurrentIndex, CurrentIndex + 1);
                }
                rgvAllBidValidity.CurrentRow.EnsureVisible();
            }
        }

        /// <summary>
        /// Upward move for the bid-validity grid.
        /// </summary>
        private void radbtnBidValidityUp_Click(object sender, EventArgs e)
        {
            int CurrentIndex = rgvAllBidValidity.Rows.IndexOf(rgvAllBidValidity.CurrentRow);
            if (CurrentIndex > 0)
            {

                CurrentIndex = rgvAllBidValidity.Rows.IndexOf(rgvAllBidValidity.CurrentRow);
                rgvAllBidValidity.Rows.Move(CurrentIndex, CurrentIndex - 1);
            }
            if (rgvAllBidValidity.CurrentRow != null)
                rgvAllBidValidity.CurrentRow.EnsureVisible();
        }
        
        /// <summary>
        /// Has two branches, and at most one of them runs per click. Because AddMode and ModifyMode
        /// are always opposite, the insert branch runs when the form is in add mode or when the row
        /// being modified belongs to another grid. The update branch runs only when this grid holds
        /// the modify selection. So Add on this tab inserts even while another tab is in modify
        /// mode.
        /// </summary>
        private void radbtnAddDeliveryTerms_Click(object sender, EventArgs e)
        {
            if (AddMode || ModifyGrid != rgvAllDeliveryTerms)
            {
                // Blank or whitespace-only input is refused. The trimmed text is used for both the
                // duplicate check and the stored value.
                if (radtxtAddDeliveryTerms.Text.Trim() != string.Empty)
                {
                    // The duplicate test covers this table name only; how text is matched is
                    // decided inside CommonBL.
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtAddDeliveryTerms.Text.Trim(), "DeliveryTerms");
                    if (IsDetailsExits == false)
                    {
                        // This value is passed as the ID in Add mode; how it becomes the new row's
                        // key is decided by CommercialOptionManagerBL.
                        int MaxId = CommonBL.GetMaxCommercialOfferId("DeliveryTerms");
                        // Sequence appends after the rows now in the grid: with 4 rows the new
                        // entry gets 5. Moves made without Save do not change the stored sequences
                        // of the other rows.
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Add, MaxId, "DeliveryTerms")
                        {
                            Details = radtxtAddDeliveryTerms.Text.Trim(),
                            Sequence = rgvAllDeliveryTerms.Rows.Count + 1
                        };
                        // Reloading from storage after Save shows the new row with its stored ID,
                        // and also drops any unsaved Up/Down moves on this tab.
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Added Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("DeliveryTerms", rgvAllDeliveryTerms);
                        radtxtAddDeliveryTerms.Text = string.Empty;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }

            // Update path. On either failure message below, the flags are left unchanged, so the
            // next Add click tries the update again.
            if (ModifyMode && ModifyGrid == rgvAllDeliveryTerms)
            {
                if (radtxtAddDeliveryTerms.Text.Trim() != string.Empty)
                {
                    // ID and sequence come from whichever row is selected at this moment, which is
                    // normally the row whose click set ModifyGrid.
                    int ID = Convert.ToInt32(rgvAllDeliveryTerms.SelectedRows[0].Cells["ID"].Value);
                    // If this check matches the entry's own stored text, submitting the text
                    // unchanged is refused as already present.
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtAddDeliveryTerms.Text.Trim(), "DeliveryTerms");
                    if (IsDetailsExits == false)
                    {
                        // Modify mode with the row's own ID updates that row in place rather than
                        // adding one.
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Modify, ID, "DeliveryTerms")
                        {
                            Details = radtxtAddDeliveryTerms.Text.Trim(),
                            Sequence = Convert.ToInt32(rgvAllDeliveryTerms.SelectedRows[0].Cells["DdeliveryTermsSeq"].Value)
                        };
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Updated Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        // The grid is reloaded before the flags are reset, so the following Add
                        // click on any tab inserts.
                        BindCommercialOfferDataGrid("DeliveryTerms", rgvAllDeliveryTerms);
                        radtxtAddDeliveryTerms.Text = string.Empty;
                        ModifyMode = false;
                        AddMode = true;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }
        }

        /// <summary>
        /// Same add-or-update logic as the delivery-terms Add button, using the "PaymentConditions"
        /// table name and the payment-conditions text box.
        /// </summary>
        private void radbtnAddPaymentCond_Click(object sender, EventArgs e)
        {
            if (AddMode || ModifyGrid != rgvAllPaymentCond)
            {
                if (radtxtPaymentcond.Text.Trim() != string.Empty)
                {
                    // A duplicate is checked only within "PaymentConditions"; the same text may
                    // still exist under another table name.
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtPaymentcond.Text.Trim(), "PaymentConditions");
                    if (IsDetailsExits == false)
                    {
                        int MaxId = CommonBL.GetMaxCommercialOfferId("PaymentConditions");
                        // With 4 payment-condition rows, the new entry is stored with Sequence 5.
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Add, MaxId, "PaymentConditions")
                        {
                            Details = radtxtPaymentcond.Text.Trim(),
                            Sequence = rgvAllPaymentCond.Rows.Count + 1
                        };
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Added Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("PaymentConditions", rgvAllPaymentCond);
                        radtxtPaymentcond.Text = string.Empty;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }

            // Update path for payment conditions, reached only after a click on this grid made it
            // ModifyGrid.
            if (ModifyMode && ModifyGrid == rgvAllPaymentCond)
            {
                if (radtxtPaymentcond.Text.Trim() != string.Empty)
                {
                    int ID = Convert.ToInt32(rgvAllPaymentCond.SelectedRows[0].Cells["ID"].Value);
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtPaymentcond.Text.Trim(), "PaymentConditions");
                    if (IsDetailsExits == false)
                    {
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Modify, ID, "PaymentConditions")
                        {
                            Details = radtxtPaymentcond.Text.Trim(),
                            Sequence = Convert.ToInt32(rgvAllPaymentCond.SelectedRows[0].Cells["PaymentCondSeq"].Value)
                        };
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Updated Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("PaymentConditions", rgvAllPaymentCond);
                        radtxtPaymentcond.Text = string.Empty;
                        ModifyMode = false;
                        AddMode = true;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }
        }

        /// <summary>
        /// Add-or-update for delivery time, keyed by "DeliveryTime".
        /// </summary>
        private void radbtnAddDeliveryTime_Click(object sender, EventArgs e)
        {
            if (AddMode || ModifyGrid != rgvAllDeliveryTime)
            {
                if (radtxtDeliveryTime.Text.Trim() != string.Empty)
                {
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtDeliveryTime.Text.Trim(), "DeliveryTime");
                    if (IsDetailsExits == false)
                    {
                        int MaxId = CommonBL.GetMaxCommercialOfferId("DeliveryTime");
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Add, MaxId, "DeliveryTime")
                        {
                            Details = radtxtDeliveryTime.Text.Trim(),
                            Sequence = rgvAllDeliveryTime.Rows.Count + 1
                        };
                        // Saves and reloads only the delivery-time grid; unsaved moves on the
                        // other tabs are kept.
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Added Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("DeliveryTime", rgvAllDeliveryTime);
                        radtxtDeliveryTime.Text = string.Empty;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }

            // Update path for delivery time, using the selected row's ID and its "DeliveryTimeSeq"
            // value.
            if (ModifyMode && ModifyGrid == rgvAllDeliveryTime)
            {
                if (radtxtDeliveryTime.Text.Trim() != string.Empty)
                {
                    int ID = Convert.ToInt32(rgvAllDeliveryTime.SelectedRows[0].Cells["ID"].Value);
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtDeliveryTime.Text.Trim(), "DeliveryTime");
                    if (IsDetailsExits == false)
                    {
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Modify, ID, "DeliveryTime")
                        {
                            Details = radtxtDeliveryTime.Text.Trim(),
                            Sequence = Convert.ToInt32(rgvAllDeliveryTime.SelectedRows[0].Cells["DeliveryTimeSeq"].Value)
                        };
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Updated Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("DeliveryTime", rgvAllDeliveryTime);
                        radtxtDeliveryTime.Text = string.Empty;
                        ModifyMode = false;
                        AddMode = true;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }
        }

        /// <summary>
        /// Add-or-update for warranty, keyed by "Warranty".
        /// </summary>
        private void radbtnAddWarranty_Click(object sender, EventArgs e)
        {
            if (AddMode || ModifyGrid != rgvAllWarranty)
            {
                if (radtxtWarranty.Text.Trim() != string.Empty)
                {
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtWarranty.Text.Trim(), "Warranty");
                    if (IsDetailsExits == false)
                    {
                        int MaxId = CommonBL.GetMaxCommercialOfferId("Warranty");
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Add, MaxId, "Warranty")
                        {
                            Details = radtxtWarranty.Text.Trim(),
                            Sequence = rgvAllWarranty.Rows.Count + 1
                        };
                        // After this save, reloading the warranty grid fills its cells by
                        // position. The warranty Details column has no FieldName in the designer,
                        // but that does not affect positional loading.
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Added Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("Warranty", rgvAllWarranty);
                        radtxtWarranty.Text = string.Empty;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }

            // Update path for warranty, using the "WarrantySeq" cell for the preserved sequence.
            if (ModifyMode && ModifyGrid == rgvAllWarranty)
            {
                if (radtxtWarranty.Text.Trim() != string.Empty)
                {
                    int ID = Convert.ToInt32(rgvAllWarranty.SelectedRows[0].Cells["ID"].Value);
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtWarranty.Text.Trim(), "Warranty");
                    if (IsDetailsExits == false)
                    {
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Modify, ID, "Warranty")
                        {
                            Details = radtxtWarranty.Text.Trim(),
                            Sequence = Convert.ToInt32(rgvAllWarranty.SelectedRows[0].Cells["WarrantySeq"].Value)
                        };
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Updated Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("Warranty", rgvAllWarranty);
                        radtxtWarranty.Text = string.Empty;
                        ModifyMode = false;
                        AddMode = true;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }
        }

        /// <summary>
        /// Add-or-update for bid validity, keyed by "BidValidity".
        /// </summary>
        private void radbtnAddBidValidity_Click(object sender, EventArgs e)
        {
            if (AddMode || ModifyGrid != rgvAllBidValidity)
            {
                if (radtxtBidValidity.Text.Trim() != string.Empty)
                {
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtBidValidity.Text.Trim(), "BidValidity");
                    if (IsDetailsExits == false)
                    {
                        int MaxId = CommonBL.GetMaxCommercialOfferId("BidValidity");
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Add, MaxId, "BidValidity")
                        {
                            Details = radtxtBidValidity.Text.Trim(),
                            Sequence = rgvAllBidValidity.Rows.Count + 1
                        };
                        // Rebinds only the bid-validity grid, so the text box is cleared after the
                        // reload.
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Added Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("BidValidity", rgvAllBidValidity);
                        radtxtBidValidity.Text = string.Empty;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }

            // Update path for bid validity, using the "BidValiditySeq" cell; the flags are reset
            // only after the update succeeds.
            if (ModifyMode && ModifyGrid == rgvAllBidValidity)
            {
                if (radtxtBidValidity.Text.Trim() != string.Empty)
                {
                    int ID = Convert.ToInt32(rgvAllBidValidity.SelectedRows[0].Cells["ID"].Value);
                    bool IsDetailsExits = CommonBL.CheckCommercialDtlsExist(radtxtBidValidity.Text.Trim(), "BidValidity");
                    if (IsDetailsExits == false)
                    {
                        CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Modify, ID, "BidValidity")
                        {
                            Details = radtxtBidValidity.Text.Trim(),
                            Sequence = Convert.ToInt32(rgvAllBidValidity.SelectedRows[0].Cells["BidValiditySeq"].Value)
                        };
                        CommercialOptionManagerBLObj.Save();

                        RadMessageBox.Show("Details Updated Sccessfully !!!", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        BindCommercialOfferDataGrid("BidValidity", rgvAllBidValidity);
                        radtxtBidValidity.Text = string.Empty;
                        ModifyMode = false;
                        AddMode = true;
                    }
                    else
                    {
                        RadMessageBox.Show("Details Already Present !!!.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Please Add Details.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
            }
        }

        /// <summary>
        /// Switches the form into modify mode for this grid and loads the selected row's text into
        /// the box. Any click on the grid fires this, and it uses the selection current at that
        /// moment.
        /// </summary>
        private void rgvAllDeliveryTerms_Click(object sender, EventArgs e)
        {
            // Both counts must be positive, so an empty grid or one with no selection leaves the
            // mode unchanged.
            if (rgvAllDeliveryTerms.Rows.Count > 0 && rgvAllDeliveryTerms.SelectedRows.Count > 0)
            {
                string Details = rgvAllDeliveryTerms.SelectedRows[0].Cells["Details"].Value.ToString().Trim();

                // A row whose text is blank after trimming does not enter modify mode.
                if (Details != string.Empty)
                {
                    AddMode = false;
                    ModifyMode = true;
                    // This replaces any earlier ModifyGrid. Example: click a warranty row, then a
                    // delivery-terms row; the warranty box keeps its text, but warranty Add now
                    // inserts a new entry instead of updating.
                    ModifyGrid = rgvAllDeliveryTerms;
                    radtxtAddDeliveryTerms.Text = Details;
                }
            }
        }

        /// <summary>
        /// Modify-mode entry for the payment-conditions grid, with the same guards.
        /// </summary>
        private void rgvAllPaymentCond_Click(object sender, EventArgs e)
        {
            if (rgvAllPaymentCond.Rows.Count > 0 && rgvAllPaymentCond.SelectedRows.Count > 0)
            {
                string Details = rgvAllPaymentCond.SelectedRows[0].Cells["Details"].Value.ToString().Trim();

                if (Details != string.Empty)
                {
                    AddMode = false;
                    ModifyMode = true;
                    ModifyGrid = rgvAllPaymentCond;
                    radtxtPaymentcond.Text = Details;
                }
            }
        }

        /// <summary>
        /// Modify-mode entry for the delivery-time grid.
        /// </summary>
        private void rgvAllDeliveryTime_Click(object sender, EventArgs e)
        {
            if (rgvAllDeliveryTime.Rows.Count > 0 && rgvAllDeliveryTime.SelectedRows.Count > 0)
            {
                string Details = rgvAllDeliveryTime.SelectedRows[0].Cells["Details"].Value.ToString().Trim();

                if (Details != string.Empty)
                {
                    AddMode = false;
                    ModifyMode = true;
                    ModifyGrid = rgvAllDeliveryTime;
                    radtxtDeliveryTime.Text = Details;
                }
            }
        }

        /// <summary>
        /// Modify-mode entry for the warranty grid.
        /// </summary>
        private void rgvAllWarranty_Click(object sender, EventArgs e)
        {
            if (rgvAllWarranty.Rows.Count > 0 && rgvAllWarranty.SelectedRows.Count > 0)
            {
                string Details = rgvAllWarranty.SelectedRows[0].Cells["Details"].Value.ToString().Trim();

                if (Details != string.Empty)
                {
                    AddMode = false;
                    ModifyMode = true;
                    ModifyGrid = rgvAllWarranty;
                    radtxtWarranty.Text = Details;
                }
            }
        }

        /// <summary>
        /// Modify-mode entry for the bid-validity grid.
        /// </summary>
        private void rgvAllBidValidity_Click(object sender, EventArgs e)
        {
            if (rgvAllBidValidity.Rows.Count > 0 && rgvAllBidValidity.SelectedRows.Count > 0)
            {
                string Details = rgvAllBidValidity.SelectedRows[0].Cells["Details"].Value.ToString().Trim();

                if (Details != string.Empty)
                {
                    AddMode = false;
                    ModifyMode = true;
                    ModifyGrid = rgvAllBidValidity;
                    radtxtBidValidity.Text = Details;
                }
            }
        }

        /// <summary>
        /// Closes without calling SaveData, so row moves made since the last Save are not stored.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the current grid order of all five lists to storage. Each call works on its own
        /// table name, so the order of these calls does not affect the result.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData(rgvAllDeliveryTerms, "DeliveryTerms");
            SaveData(rgvAllDeliveryTime, "DeliveryTime");
            SaveData(rgvAllPaymentCond, "PaymentConditions");
            SaveData(rgvAllBidValidity, "BidValidity");
            SaveData(rgvAllWarranty, "Warranty");
        }

        /// <summary>
        /// Turns grid position into the stored Sequence: every row is saved in Modify mode under
        /// its own ID with Sequence i + 1. Example: grid order B,A,C is stored as B=1, A=2, C=3.
        /// Every row is written, moved or not, one Save per row. Details is written back exactly as
        /// the cell holds it.
        /// </summary>
        private void SaveData(RadGridView GridViewControl, string Tablename)
        {
            for (int i = 0; i < GridViewControl.Rows.Count; i++)
            {
                CommercialOptionManagerBL CommercialOptionManagerBLObj = new CommercialOptionManagerBL(CommonShared.FormMode.Modify, Convert.ToInt32(GridViewControl.Rows[i].Cells["ID"].Value), Tablename)
                {
                    Details = GridViewControl.Rows[i].Cells["Details"].Value.ToString(),
                    Sequence = i + 1
                };
                CommercialOptionManagerBLObj.Save();
            }
        }
    }
}
