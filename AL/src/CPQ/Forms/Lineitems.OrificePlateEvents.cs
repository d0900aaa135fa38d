/*
 * Event handlers for the line item form's orifice plate section, covering the plate-count,
 * per-plate size and per-plate Cv dropdowns, the calculate and remove buttons, and the orifice
 * details grid. Outside of loading (ISLoad false), any change to these inputs calls ClearOrifice
 * and paints the calculate button red. Choosing a Cv also writes that Cv, and the same value
 * scaled by 0.865, into the CVSelected_Orifice and KVSelected_Orifice arrays on
 * LineItemBL.ServiceConditions. Plate n uses slot n, and slot 0 always holds ratedCV. The
 * plate-count handler updates LineItemBL before the dropdown and count helpers run, and the
 * calculate button accepts the plate only when CalculateOrifice succeeds and at least one plate is
 * set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using AL.Common;
using BL.CPQ;
using Shared;
namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Refreshes the Cv choices for plate 1 before any clearing, so the Cv list matches the new
        /// size even while the form is loading. The other three size handlers follow the same steps
        /// for their own plate.
        /// </summary>
        private void ddlPlate1Size_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            SetOrifice_PlateCv1Dropdown();
            ddlPlate1Size.AccessibilityRequested = false;


            // Only a user change discards computed orifice results. During load the saved results
            // stay in place.
            if (!ISLoad) ClearOrifice();
            // An item drawn in red is marked again on the closed box with a pink text background.
            // SelectedIndex -1 (nothing chosen) is checked first, so Items is never indexed with
            // -1.
            if (ddlPlate1Size.SelectedIndex > -1 && ddlPlate1Size.Items[ddlPlate1Size.SelectedIndex].ForeColor == Color.Red)
                ddlPlate1Size.DropDownListElement.TextBox.BackColor = Color.Pink;
            else
                ddlPlate1Size.DropDownListElement.TextBox.BackColor = Color.Transparent;
        }

        private void ddlPlate2Size_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            SetOrifice_PlateCv2Dropdown();
            ddlPlate2Size.AccessibilityRequested = false;

            if (!ISLoad) ClearOrifice();
            if (ddlPlate2Size.SelectedIndex > -1 && ddlPlate2Size.Items[ddlPlate2Size.SelectedIndex].ForeColor == Color.Red)
                ddlPlate2Size.DropDownListElement.TextBox.BackColor = Color.Pink;
            else
                ddlPlate2Size.DropDownListElement.TextBox.BackColor = Color.Transparent;

        }

        private void ddlPlate3Size_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            SetOrifice_PlateCv3Dropdown();
            ddlPlate3Size.AccessibilityRequested = false;

            if (!ISLoad) ClearOrifice();
            if (ddlPlate3Size.SelectedIndex > -1 && ddlPlate3Size.Items[ddlPlate3Size.SelectedIndex].ForeColor == Color.Red)
                ddlPlate3Size.DropDownListElement.TextBox.BackColor = Color.Pink;
            else
                ddlPlate3Size.DropDownListElement.TextBox.BackColor = Color.Transparent;
        }

        private void ddlPlate4Size_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            SetOrifice_PlateCv4Dropdown();
            ddlPlate4Size.AccessibilityRequested = false;

            if (!ISLoad) ClearOrifice();
            if (ddlPlate4Size.SelectedIndex > -1 && ddlPlate4Size.Items[ddlPlate4Size.SelectedIndex].ForeColor == Color.Red)
                ddlPlate4Size.DropDownListElement.TextBox.BackColor = Color.Pink;
            else
                ddlPlate4Size.DropDownListElement.TextBox.BackColor = Color.Transparent;
        }

        #region PateCv TexChanged
        /// <summary>
        /// TextChanged acts only while the selected value is 9999. In that case it clears the
        /// results and turns the calculate button red. Values other than 9999 are handled by the
        /// SelectedIndexChanged handlers below.
        /// </summary>
        private void ddlPlate1Cv_TextChanged(object sender, EventArgs e)
        {
            if (!ISLoad && ddlPlate1Cv.SelectedValue != null)
            {
                // Convert.ToInt32 throws if SelectedValue cannot be converted to an integer. The
                // null case is already filtered out by the guard above.
                if (Convert.ToInt32(ddlPlate1Cv.SelectedValue) == 9999)
                {
                    ClearOrifice();
                    btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                }
            }
        }

        /// <summary>
        /// Same rule as plate 1, applied to the plate 2 Cv box.
        /// </summary>
        private void ddlPlate2Cv_TextChanged(object sender, EventArgs e)
        {
            if (!ISLoad && ddlPlate2Cv.SelectedValue != null)
            {
                if (Convert.ToInt32(ddlPlate2Cv.SelectedValue) == 9999) { ClearOrifice(); btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102); }
            }
        }

        private void ddlPlate3Cv_TextChanged(object sender, EventArgs e)
        {
            if (!ISLoad && ddlPlate3Cv.SelectedValue != null)
            {
                if (Convert.ToInt32(ddlPlate3Cv.SelectedValue) == 9999)
                {
                    ClearOrifice();
                    btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                }
            }
        }

        private void ddlPlate4Cv_TextChanged(object sender, EventArgs e)
        {
            if (!ISLoad && ddlPlate4Cv.SelectedValue != null)
                if (Convert.ToInt32(ddlPlate4Cv.SelectedValue) == 9999)
                {
                    ClearOrifice();
                    btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                }
        }
        #endregion

        #region PateCv SelectedIndexChanged
        /// <summary>
        /// On a user Cv choice, results are always cleared and a recalculation is flagged. The
        /// branch then either opens the box for typing (value 9999) or locks it to the list and
        /// records the chosen Cv. AccessibilityRequested is reset at the end, outside the guard, so
        /// it also runs during load.
        /// </summary>
        private void ddlPlate1Cv_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!ISLoad && ddlPlate1Cv.SelectedValue != null)
            {
                ClearOrifice();
                btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                // 9999 switches the control to DropDown style, which lets the user type a value.
                // The yellow fill on the fill, text box and editable element marks that state.
                if (Convert.ToInt32(ddlPlate1Cv.SelectedValue) == 9999)
                {
                    ddlPlate1Cv.DropDownStyle = RadDropDownStyle.DropDown;
                    ((RadTextBoxElement)ddlPlate1Cv.DropDownListElement.TextBox).Fill.BackColor = Color.Yellow;
                    ddlPlate1Cv.DropDownListElement.TextBox.BackColor = Color.Yellow;
                    ddlPlate1Cv.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                }
                else
                {
                    // Any other value returns the box to DropDownList, which allows only list
                    // items, and clears the yellow from all three elements.
                    ddlPlate1Cv.DropDownStyle = RadDropDownStyle.DropDownList;
                    ((RadTextBoxElement)ddlPlate1Cv.DropDownListElement.TextBox).Fill.BackColor = Color.Transparent;
                    ddlPlate1Cv.DropDownListElement.TextBox.BackColor = Color.Transparent;
                    ddlPlate1Cv.DropDownListElement.EditableElement.BackColor = Color.Transparent;

                    // Slot 0 is refreshed from ratedCV on every Cv choice. For example, ratedCV 10
                    // gives CV 10 and KV 8.65.
                    LineItemBL.ServiceConditions.KVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV * 0.865;
                    LineItemBL.ServiceConditions.KVSelected_Orifice[1] = Convert.ToDouble(ddlPlate1Cv.Text) * 0.865;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[1] = Convert.ToDouble(ddlPlate1Cv.Text);
                }
            }

            ddlPlate1Cv.AccessibilityRequested = false;
        }

        /// <summary>
        /// Same flow as plate 1, but plate 2's Cv lands in slot 2.
        /// </summary>
        private void ddlPlate2Cv_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!ISLoad && ddlPlate2Cv.SelectedValue != null)
            {
                ClearOrifice();
                btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                if (Convert.ToInt32((ddlPlate2Cv.SelectedValue)) == 9999)
                {
                    ddlPlate2Cv.DropDownStyle = RadDropDownStyle.DropDown;
                    ((RadTextBoxElement)ddlPlate2Cv.DropDownListElement.TextBox).Fill.BackColor = Color.Yellow;
                    ddlPlate2Cv.DropDownListElement.TextBox.BackColor = Color.Yellow;
                    ddlPlate2Cv.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                }
                else
                {
                    ddlPlate2Cv.DropDownStyle = RadDropDownStyle.DropDownList;
                    ((RadTextBoxElement)ddlPlate2Cv.DropDownListElement.TextBox).Fill.BackColor = Color.Transparent;
                    ddlPlate2Cv.DropDownListElement.TextBox.BackColor = Color.Transparent;
                    ddlPlate2Cv.DropDownListElement.EditableElement.BackColor = Color.Transparent;

                    LineItemBL.ServiceConditions.KVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV * 0.865;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV;

                    // Slot 2 is written only when the arrays hold more than two entries. With
                    // fewer entries, only slot 0 is updated. The length of KVSelected_Orifice
                    // decides this, and CVSelected_Orifice is written at the same index.
                    if (LineItemBL.ServiceConditions.KVSelected_Orifice.Length > 2)
                    {
                        LineItemBL.ServiceConditions.KVSelected_Orifice[2] = Convert.ToDouble(ddlPlate2Cv.Text) * 0.865;
                        LineItemBL.ServiceConditions.CVSelected_Orifice[2] = Convert.ToDouble(ddlPlate2Cv.Text);
                    }
                }
            }
            ddlPlate2Cv.AccessibilityRequested = false;
        }

        /// <summary>
        /// Same flow as plate 2, with plate 3 stored in slot 3 only when KVSelected_Orifice has
        /// more than three entries.
        /// </summary>
        private void ddlPlate3Cv_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!ISLoad && ddlPlate3Cv.SelectedValue != null)
            {
                ClearOrifice();
                btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                if (Convert.ToInt32((ddlPlate3Cv.SelectedValue)) == 9999)
                {
                    ddlPlate3Cv.DropDownStyle = RadDropDownStyle.DropDown;
                    ((RadTextBoxElement)ddlPlate3Cv.DropDownListElement.TextBox).Fill.BackColor = Color.Yellow;
                    ddlPlate3Cv.DropDownListElement.TextBox.BackColor = Color.Yellow;
                    ddlPlate3Cv.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                }
                else
                {
                    ddlPlate3Cv.DropDownStyle = RadDropDownStyle.DropDownList;
                    ((RadTextBoxElement)ddlPlate3Cv.DropDownListElement.TextBox).Fill.BackColor = Color.Transparent;
                    ddlPlate3Cv.DropDownListElement.TextBox.BackColor = Color.Transparent;
                    ddlPlate3Cv.DropDownListElement.EditableElement.BackColor = Color.Transparent;

                    LineItemBL.ServiceConditions.KVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV * 0.865;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV;

                    if (LineItemBL.ServiceConditions.KVSelected_Orifice.Length > 3)
                    {
                        LineItemBL.ServiceConditions.KVSelected_Orifice[3] = Convert.ToDouble(ddlPlate3Cv.Text) * 0.865;
                        LineItemBL.ServiceConditions.CVSelected_Orifice[3] = Convert.ToDouble(ddlPlate3Cv.Text);
                    }

                }


            }
            ddlPlate3Cv.AccessibilityRequested = false;
        }

        /// <summary>
        /// Same flow as the other Cv handlers, with plate 4 stored in slot 4.
        /// </summary>
        private void ddlPlate4Cv_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!ISLoad && ddlPlate4Cv.SelectedValue != null)
            {
                ClearOrifice();
                btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                if (Convert.ToInt32((ddlPlate4Cv.SelectedValue)) == 9999)
                {
                    ddlPlate4Cv.DropDownStyle = RadDropDownStyle.DropDown;
                    ((RadTextBoxElement)ddlPlate4Cv.DropDownListElement.TextBox).Fill.BackColor = Color.Yellow;
                    ddlPlate4Cv.DropDownListElement.TextBox.BackColor = Color.Yellow;
                    ddlPlate4Cv.DropDownListElement.EditableElement.BackColor = Color.Yellow;
                }
                else
                {
                    ddlPlate4Cv.DropDownStyle = RadDropDownStyle.DropDownList;
                    ((RadTextBoxElement)ddlPlate4Cv.DropDownListElement.TextBox).Fill.BackColor = Color.Transparent;
                    ddlPlate4Cv.DropDownListElement.TextBox.BackColor = Color.Transparent;
                    ddlPlate4Cv.DropDownListElement.EditableElement.BackColor = Color.Transparent;

                    LineItemBL.ServiceConditions.KVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV * 0.865;
                    LineItemBL.ServiceConditions.CVSelected_Orifice[0] = LineItemBL.ServiceConditions.ratedCV;

                    // Requires at least five entries. Otherwise plate 4's Cv is shown in the box
                    // but not stored.
                    if (LineItemBL.ServiceConditions.KVSelected_Orifice.Length > 4)
                    {
                        LineItemBL.ServiceConditions.KVSelected_Orifice[4] = Convert.ToDouble(ddlPlate4Cv.Text) * 0.865;
                        LineItemBL.ServiceConditions.CVSelected_Orifice[4] = Convert.ToDouble(ddlPlate4Cv.Text);
                    }
                }

            }
            ddlPlate4Cv.AccessibilityRequested = false;
        }
        #endregion

        /// <summary>
        /// Changing the plate count always discards results and marks recalculation while not
        /// loading. It then either sets up the chosen number of plates or, for a value of 0 or
        /// less, hides all plate inputs and removes the orifice.
        /// </summary>
        private void ddlNoOfPlates_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            ddlNoOfPlates.AccessibilityRequested = false;
            if (!ISLoad)
            {
                ClearOrifice();
                btnCalculatePlate.ButtonElement.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                rpvpCostingImage(true);
                // Convert.ToInt16 of a null SelectedValue yields 0, so an empty selection takes
                // the hide branch.
                if (Convert.ToInt16(ddlNoOfPlates.SelectedValue) > 0)
                {
                    // The selected value is stored as the ID. The plate count is derived
                    // separately by converting CommonShared.GetString of that ID, and that
                    // conversion throws if the string is not numeric.
                    LineItemBL.Orifice_NumberOfPlatesID = (int)Convert.ToInt16(ddlNoOfPlates.SelectedValue);
                    LineItemBL.Orifice_NumberOfPlates = Convert.ToInt16(CommonShared.GetString(LineItemBL.Orifice_NumberOfPlatesID));
                    // These three helpers run only after both LineItemBL fields above are updated,
                    // and in this order.
                    SetOrificeDropdowns();
                    SetOrificeCount();
                    NoOfSizeCvControlsPopulation();
                }
                else
                {
                    // All four plate rows, each made of a label, a size box and a Cv box, are
                    // hidden together whatever count was shown before.
                    lblPlate1.Visible = false;
                    ddlPlate1Size.Visible = false;
                    ddlPlate1Cv.Visible = false;

                    lblPlate2.Visible = false;
                    ddlPlate2Size.Visible = false;
                    ddlPlate2Cv.Visible = false;

                    lblPlate3.Visible = false;
                    ddlPlate3Size.Visible = false;
                    ddlPlate3Cv.Visible = false;

                    lblPlate4.Visible = false;
                    ddlPlate4Size.Visible = false;
                    ddlPlate4Cv.Visible = false;

                    // Resetting acceptance to 0 and requiring calculation keeps the line item from
                    // treating the removed plates as accepted.
                    LineItemBL.IsCalculateRequired = true;
                    LineItemBL.IsOrificePlateAccepted = 0;
                    RemoveOrifice();
                    rgvServiceConditions_ClearOutPuts();
                }
            }
        }

        private void rdMulti25Holes_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            
        }

        private void rdMulti9Holes_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            
        }

        private void rdSingleHolePlate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            
        }

        /// <summary>
        /// Acceptance and the pipe schedule copy happen only when CalculateOrifice returns true and
        /// the plate count is above zero. The spec attributes and output display are refreshed in
        /// every case.
        /// </summary>
        private void btnCalculatePlate_Click(object sender, EventArgs e)
        {            
            if (CalculateOrifice())
            {
                if(LineItemBL.Orifice_NumberOfPlates > 0)
                {
                    LineItemBL.IsOrificePlateAccepted = 1;
                    // The inlet and outlet pipe schedules are copied from ServiceConditions to
                    // LineItemBL only at acceptance, so LineItemBL keeps the values from the last
                    // accepted calculation.
                    LineItemBL.Orifice_PipeDataSchIn = LineItemBL.ServiceConditions.Orifice_PipeDataSchIn;
                    LineItemBL.Orifice_PipeDataSchOut = LineItemBL.ServiceConditions.Orifice_PipeDataSchOut;
                    SetOrificeStatusImages();
                }
                
            }
            SetOrificeSpecAttributes();
            rgvServiceConditions_DisplayOutputs();
        }

        /// <summary>
        /// Removes the orifice, then resets the count dropdown to its first item, and flags that a
        /// new calculation is needed.
        /// </summary>
        private void btnRemovePlate_Click(object sender, EventArgs e)
        {
            RemoveOrifice();
            // If the index was not already 0, this raises ddlNoOfPlates_SelectedIndexChanged. That
            // handler runs its own clearing unless ISLoad is set.
            ddlNoOfPlates.SelectedIndex = 0;
            LineItemBL.IsCalculateRequired = true;
            rgvServiceConditions_ClearOutPuts();
        }

        /// <summary>
        /// Styles the orifice grid. Columns 0 and 1 get a solid light gray fill and a tooltip
        /// showing the cell text. All other columns are set to white.
        /// </summary>
        private void rgvOrificeDetails_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // While the grid has no current cell, formatting is skipped and cells keep their
            // default look.
            if (rgvOrificeDetails.CurrentCell == null)
                return;
            
            // Both DrawFill and a solid gradient are set so that the BackColor assignments below
            // actually paint.
            e.CellElement.DrawFill = true;
            e.CellElement.GradientStyle = GradientStyles.Solid;

            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                e.CellElement.BackColor = Color.LightGray;
                // A tooltip is added only for non-null values other than "...".
                if (e.CellElement.Value != null && e.CellElement.Value.ToString() != "...")
                {
                    e.CellElement.ToolTipText = e.CellElement.Value.ToString();
                }
            }
            else
            {
                // White is set explicitly so that a cell element drawn gray for columns 0 or 1
                // does not keep that color when the grid reuses it in another column.
                e.CellElement.BackColor = Color.White;
            }

        }

        private void rgvOrificeDetails_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            
        }
    }
}
