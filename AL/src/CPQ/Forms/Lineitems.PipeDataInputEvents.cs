/*
 * Event handlers for the pipe data and design data inputs of the Lineitems form, kept in a partial
 * class. Key-press filters on the numeric boxes block characters before they reach the text. Leave
 * handlers then check ranges, derive the inner diameter from outer diameter and wall thickness,
 * and write accepted values into the shared LineItemBL and CommonShared state. The unit list
 * decides which ID column the pipe size lists expose and which schedule rows are loaded, while
 * FillPipeSize builds the two size lists themselves. The ISLoad flag separates programmatic
 * rebinding from user edits: handlers that check it skip storing values or clearing results while
 * it is true.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AL.Common;
using System.Data;
using BL.CPQ;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using System.Drawing;
using Shared;
using UOMConversion;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Filters keys for the inner wall thickness box. Backspace always passes, and every other
        /// control character (such as Ctrl+V) is suppressed. A printable character is suppressed
        /// when CommonBL.validateDecimal returns true for the text it would produce.
        /// </summary>
        private void txtwallThickIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool ISDot = true;
            bool KeyString = false;
            // Digit limits handed to CommonBL.validateDecimal; the other pipe size handler passes
            // 3 and 3 instead.
            int LengthBeforeDecimal = 4;
            int LengthAfterDecimal = 3;
            RadTextBox textBox = (RadTextBox)sender;
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                KeyString = true;
            }
            else
            {
                KeyString = false;
                string textVal;
                // The candidate text is what the box would hold after the key: a selection is
                // swapped for the key, otherwise the key is inserted at the caret, e.g. "12.5"
                // with the caret at 2 and key '3' gives "123.5".
                if (textBox.SelectionLength > 0)
                {
                    textVal = textBox.Text.Replace(textBox.SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    textVal = textBox.Text.Insert(textBox.SelectionStart, e.KeyChar.ToString());
                }
                // Handled set to true suppresses the key, so a true result from the validator
                // rejects it.
                e.Handled = CommonBL.validateDecimal(textVal, textBox.Text, textBox.SelectionStart, LengthBeforeDecimal, LengthAfterDecimal, e.KeyChar, ISDot);
            }
            // Control keys reach this block through KeyString and rejected printable keys through
            // Handled; only Backspace leaves with Handled false, so the deletion happens.
            if ((e.Handled == true) || (KeyString == true))
            {
                if (e.KeyChar == (char)System.Windows.Forms.Keys.Back)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtwallThickIn_KeyPress, applied to the inner other pipe size box, with
        /// three digits allowed on each side of the decimal separator.
        /// </summary>
        private void txtOtherPipeSizeIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool ISDot = true;
            bool KeyString = false;
            RadTextBox textBox = (RadTextBox)sender;
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                KeyString = true;
            }
            else
            {
                KeyString = false;
                string textVal;
                if (textBox.SelectionLength > 0)
                {
                    textVal = textBox.Text.Replace(textBox.SelectedText, e.KeyChar.ToString());
                }
                else
                {
                    textVal = textBox.Text.Insert(textBox.SelectionStart, e.KeyChar.ToString());
                }
                e.Handled = CommonBL.validateDecimal(textVal, textBox.Text, textBox.SelectionStart, 3, 3, e.KeyChar, ISDot);
            }
            if ((e.Handled == true) || (KeyString == true))
            {
                if (e.KeyChar == (char)System.Windows.Forms.Keys.Back)
                {
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the outer O.D. against the range for the selected unit. When it is in range and a
        /// wall thickness is present, the outer I.D. is recomputed as O.D. minus twice the wall. An
        /// out-of-range value stays in the box after the message; only the I.D. update is skipped.
        /// </summary>
        private void txtODOut_Leave(object sender, EventArgs e)
        {
            bool isValid = true;
            if (txtODOut.Text != string.Empty)
            {
                // Unit value 15017 selects the inch limits, the same value that sets inch labels
                // in the unit handler; any other unit uses the millimetre limits.
                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017)
                {//inch
                    // Both bounds are inclusive: 0.405 and 60 pass, while 60.001 fails.
                    if (LineItemBL.SetCulture_ConvertDouble(txtODOut.Text.Trim()) > 60 || LineItemBL.SetCulture_ConvertDouble(txtODOut.Text.Trim()) < (0.405))
                    {
                        RadMessageBox.Show("Out O.D. should be in the range of 0.405” to 60”", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        isValid = false;
                    }
                }
                else
                {
                    if (LineItemBL.SetCulture_ConvertDouble(txtODOut.Text.Trim()) > 1524 || LineItemBL.SetCulture_ConvertDouble(txtODOut.Text.Trim()) < (10.287))
                    {
                        RadMessageBox.Show("Out O.D. should be in the range of 10.287” to 1524”", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        isValid = false;
                    }
                }
                if (isValid == true && txtwallThickOut.Text != string.Empty)
                {
                    // Worked example: O.D. 10 and wall 0.5 give I.D. 10 - 2 × 0.5 = 9. The wall is
                    // not compared with O.D./2 here; that check runs when the wall thickness box
                    // is left.
                    txtIDOut.Text = Convert.ToString(Convert.ToDouble(txtODOut.Text) - 2 * Convert.ToDouble(txtwallThickOut.Text));
                }
            }
        }

        /// <summary>
        /// Mirror of txtODOut_Leave for the inner pipe: the same unit-dependent range check, and
        /// txtIDIn is recomputed from txtwallThickIn when the O.D. is in range.
        /// </summary>
        private void txtODIn_Leave(object sender, EventArgs e)
        {
            bool isValid = true;
            if (txtODIn.Text != string.Empty)
            {
                if (Convert.ToInt32(ddlPipeDataUnit.SelectedValue) == 15017)
                {//inch
                    if (LineItemBL.SetCulture_ConvertDouble(txtODIn.Text.Trim()) > 60 || LineItemBL.SetCulture_ConvertDouble(txtODIn.Text.Trim()) < (0.405))
                    {
                        RadMessageBox.Show("In O.D. should be in the range of 0.405” to 60”", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        isValid = false;
                    }
                }
                else
                {
                    if (LineItemBL.SetCulture_ConvertDouble(txtODIn.Text.Trim()) > 1524 || LineItemBL.SetCulture_ConvertDouble(txtODIn.Text.Trim()) < (10.287))
                    {
                        RadMessageBox.Show("In O.D. should be in the range of 10.287” to 1524”", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        isValid = false;
                    }
                }
                if (isValid == true && txtwallThickIn.Text != string.Empty)
                {
                    txtIDIn.Text = Convert.ToString(Convert.ToDouble(txtODIn.Text) - 2 * Convert.ToDouble(txtwallThickIn.Text));
                }
            }
        }

        /// <summary>
        /// Validates the outer wall thickness against half the outer O.D. and recomputes the outer
        /// I.D. when it fits. Nothing happens while the O.D. box is empty, since the limit comes
        /// from it.
        /// </summary>
        private void txtwallThickOut_Leave(object sender, EventArgs e)
        {
            if (txtODOut.Text != string.Empty)
            {
                double maxValue = Convert.ToDouble(txtODOut.Text) / 2;
                if (txtwallThickOut.Text != string.Empty)
                {
                    // Only a wall strictly greater than O.D./2 is refused, so a wall of exactly
                    // half passes: O.D. 8 gives maxValue 4, and a wall of 4 yields an I.D. of 0.
                    if (Convert.ToDouble(txtwallThickOut.Text.Trim()) > maxValue)
                    {
                        RadMessageBox.Show("Out Wall Thickness should be less than Out O.D/2. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        // After the message the rejected wall stays in the box and the previous
                        // I.D. is left unchanged.
                        return;
                    }
                    else
                    {
                        txtIDOut.Text = Convert.ToString(Convert.ToDouble(txtODOut.Text) - 2 * Convert.ToDouble(txtwallThickOut.Text));
                    }
                }
            }
        }

        /// <summary>
        /// Inner-pipe twin of txtwallThickOut_Leave, bounding txtwallThickIn by txtODIn/2 and
        /// refreshing txtIDIn.
        /// </summary>
        private void txtwallThickIn_Leave(object sender, EventArgs e)
        {
            if (txtODIn.Text != string.Empty)
            {
                double maxValue = Convert.ToDouble(txtODIn.Text) / 2;
                if (txtwallThickIn.Text != string.Empty)
                {
                    if (Convert.ToDouble(txtwallThickIn.Text.Trim()) > maxValue)
                    {
                        RadMessageBox.Show("In Wall Thickness should be less than In O.D/2. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                    else
                    {
                        txtIDIn.Text = Convert.ToString(Convert.ToDouble(txtODIn.Text) - 2 * Convert.ToDouble(txtwallThickIn.Text));
                    }
                }
            }
        }

        /// <summary>
        /// Copies the outer other pipe size into LineItemBL.OtherPipeSizeOut when the box is left;
        /// an empty box stores -1 and prompts for a value.
        /// </summary>
        private void txtOtherPipeSizeOut_Leave(object sender, EventArgs e)
        {
            if (txtOtherPipeSizeOut.Text != "")
            {
                LineItemBL.OtherPipeSizeOut = Convert.ToDouble(txtOtherPipeSizeOut.Text.Trim().ToString());
            }
            else
            {
                // -1 is what OtherPipeSizeOut holds while the box is empty.
                LineItemBL.OtherPipeSizeOut = -1;
                RadMessageBox.Show("Enter Out Pipe Size.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Inner counterpart of txtOtherPipeSizeOut_Leave, writing LineItemBL.OtherPipeSizeIn.
        /// </summary>
        private void txtOtherPipeSizeIn_Leave(object sender, EventArgs e)
        {
            if (txtOtherPipeSizeIn.Text != "")
            {
                LineItemBL.OtherPipeSizeIn = Convert.ToDouble(txtOtherPipeSizeIn.Text.Trim().ToString());
            }
            else
            {
                LineItemBL.OtherPipeSizeIn = -1;
                RadMessageBox.Show("Enter In Pipe Size.", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Reacts to a change of pipe data unit. It rebinds both size lists to the unit's ID column
        /// and reloads both schedule lists for the selected sizes and unit. It then tries to
        /// reselect the schedules chosen before. The handler runs under a wait cursor, which both
        /// return paths reset.
        /// </summary>
        private void ddlPipeDataUnit_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // With no unit there is nothing to load, so only AccessibilityRequested and the cursor
            // are reset.
            if (ddlPipeDataUnit.SelectedValue == null)
            {
                ddlPipeDataUnit.AccessibilityRequested = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                return;
            }
            string Pipesizefield = "PipeSizeID";

            // Zero marks "nothing selected"; the schedule values captured here decide below
            // whether the earlier schedule is restored or the default is used.
            int selectedIDIn = 0;
            int selectedIDOut = 0;

            int selectedschidin = 0;
            int selectedschidout = 0;

            if (ddlSizeIn.SelectedValue != null)
            {
                selectedIDIn = Convert.ToInt32(ddlSizeIn.SelectedValue);
            }
            if (ddlSizeOut.SelectedValue != null)
            {
                selectedIDOut = Convert.ToInt32(ddlSizeOut.SelectedValue);
            }
            if (ddlSchIn.SelectedValue != null)
            {
                selectedschidin = Convert.ToInt32(ddlSchIn.SelectedValue);
            }
            if (ddlSchOut.SelectedValue != null)
            {
                selectedschidout = Convert.ToInt32(ddlSchOut.SelectedValue);
            }

            // With a size chosen, each schedule list is first positioned at the schedule stored in
            // LineItemBL, looked up by the text CommonShared.GetString gives for it; when no item
            // matches, index 3 is used.
            if (ddlSizeIn.Text.Trim() != string.Empty)
            {
                ddlSchIn.SelectedIndex = ddlSchIn.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataSchIn)) < 0 ? 3 : ddlSchIn.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataSchIn));
                ddlSchOut.SelectedIndex = ddlSchOut.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataSchOut)) < 0 ? 3 : ddlSchOut.Items.IndexOf(CommonShared.GetString(LineItemBL.PipeDataSchOut));
            }

            // Value 9999 is the schedule row relabelled "Other" further down. It makes the list
            // editable and shows the stored free-text schedule. Any other value locks the list to
            // its items and selects the stored schedule ID.
            if (Convert.ToInt32(ddlSchIn.SelectedValue) != 9999)
            {
                ddlSchIn.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                ddlSchIn.SelectedValue = LineItemBL.PipeDataSchIn;
            }
            else
            {
                ddlSchIn.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                ddlSchIn.Text = LineItemBL.OtherPipeDataSchIn.ToString();
            }
            if (Convert.ToInt32(ddlSchOut.SelectedValue) != 9999)
            {
                ddlSchOut.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                ddlSchOut.SelectedValue = LineItemBL.PipeDataSchOut;
            }
            else
            {
                ddlSchOut.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                ddlSchOut.Text = LineItemBL.OtherPipeDataSchOut.ToString();
            }

            // Unit 15017 binds sizes by PipeSizeID with inch labels, and 194 binds them by
            // PipeSizeMM_ID with mm labels. Any other value keeps PipeSizeID and leaves the labels
            // unchanged.
            if (Convert.ToInt32(((object)ddlPipeDataUnit.SelectedValue).ToString()) == 15017)
            {//Inch
                Pipesizefield = "PipeSizeID";
                lblODUnit.Text = "inch";
                lblIDUnit.Text = "inch";
                lblWallUnit.Text = "inch";
            }
            else if (Convert.ToInt32(((object)ddlPipeDataUnit.SelectedValue).ToString()) == 194)
            {        // MM
                Pipesizefield = "PipeSizeMM_ID";
                lblODUnit.Text = "mm";
                lblIDUnit.Text = "mm";
                lblWallUnit.Text = "mm";
            }
            // Changing ValueMember makes the size lists' SelectedValue report the unit's ID
            // column, which is what GetPipeScheduleData receives below.
            ddlSizeIn.ValueMember = Pipesizefield;
            ddlSizeOut.ValueMember = Pipesizefield;

            // ISLoad is forced true while the schedule lists are rebound, so handlers that check
            // it treat the rebinding as loading. The caller's value is restored straight
            // afterwards, before the final ISLoad test.
            bool isisload = ISLoad;
            ISLoad = true;
            DataTable Inscheduledatatable = DesignDataBL.GetPipeScheduleData(Convert.ToInt32(ddlSizeIn.SelectedValue), Convert.ToInt32(ddlPipeDataUnit.SelectedValue));
            // Schedule rows whose PipeSchedID is 9999 get the display text "Other". DisplayMember
            // and ValueMember are set before DataSource, so the list binds with them already in
            // place.
            Inscheduledatatable.AsEnumerable().Where(s => Convert.ToString(s["PipeSchedID"]).Equals(Convert.ToString(9999))).ToList().ForEach(D => D.SetField("PipeSchedule", "Other"));
            ddlSchIn.DisplayMember = "PipeSchedule";
            ddlSchIn.ValueMember = "PipeSchedID";
            ddlSchIn.DataSource = Inscheduledatatable;

            // Same load and relabelling for the outer schedule list, keyed by the outer size.
            DataTable outscheduledatatable = DesignDataBL.GetPipeScheduleData(Convert.ToInt32(ddlSizeOut.SelectedValue), Convert.ToInt32(ddlPipeDataUnit.SelectedValue));
            outscheduledatatable.AsEnumerable().Where(s => Convert.ToString(s["PipeSchedID"]).Equals(Convert.ToString(9999))).ToList().ForEach(D => D.SetField("PipeSchedule", "Other"));
            ddlSchOut.DisplayMember = "PipeSchedule";
            ddlSchOut.ValueMember = "PipeSchedID";
            ddlSchOut.DataSource = outscheduledatatable;

            ISLoad = isisload;
            // An earlier schedule is looked up again in the new items. If it is missing, the item
            // matched by GetString(10027) is used, and if that is missing too, IndexOf's -1 is
            // assigned. With no earlier schedule, the list falls back to value 205.
            if (selectedschidin != 0)
            {
                ddlSchIn.SelectedIndex = ddlSchIn.Items.IndexOf(CommonShared.GetString(selectedschidin)) < 0 ? ddlSchIn.Items.IndexOf(CommonShared.GetString(10027)) : ddlSchIn.Items.IndexOf(CommonShared.GetString(selectedschidin));
            }
            else
            {
                ddlSchIn.SelectedValue = 205;//For default sch = Std..
            }
            if (selectedschidout != 0)
            {
                ddlSchOut.SelectedIndex = ddlSchOut.Items.IndexOf(CommonShared.GetString(selectedschidout)) < 0 ? ddlSchOut.Items.IndexOf(CommonShared.GetString(10027)) : ddlSchOut.Items.IndexOf(CommonShared.GetString(selectedschidout));
            }
            else
            {
                ddlSchOut.SelectedValue = 205;//For default sch = Std..
            }

            // Only a user change of unit clears both other pipe size boxes and records the unit in
            // LineItemBL.PipeDataType. Setting Text here does not run the boxes' Leave handlers,
            // so OtherPipeSizeIn and OtherPipeSizeOut in LineItemBL keep their old values.
            if (ISLoad == false)
            {
                txtOtherPipeSizeIn.Text = "";
                txtOtherPipeSizeOut.Text = "";
                LineItemBL.PipeDataType = Convert.ToInt32(ddlPipeDataUnit.SelectedValue);
            }
            ddlPipeDataUnit.AccessibilityRequested = false;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads the pipe size table once and builds two separate bound tables from it, one for the
        /// inner and one for the outer size list, so the lists keep independent positions. Both
        /// lists are set to their first item at the end.
        /// </summary>
        private void FillPipeSize()
        {
            string Pipesizefield = "PipeSizeID";
            DataTable dataTableOriginal = DesignDataBL.GetPipeSizeData();
            // The copy is taken before any relabelling and feeds the outer list; the inner list
            // uses the original.
            DataTable dataTableOut = dataTableOriginal.Copy();

            // Rows with PipeSizeID 9999 show "Other" in the PipeSizeIn column.
            dataTableOriginal.AsEnumerable().Where(s => Convert.ToString(s["PipeSizeID"]).Equals(Convert.ToString(9999))).ToList().ForEach(D => D.SetField("PipeSizeIn", "Other"));

            // With no unit selected, or a unit other than the two checked, the lists bind by
            // PipeSizeID.
            if (ddlPipeDataUnit.SelectedValue != null)
            {
                if (Convert.ToInt32(((object)ddlPipeDataUnit.SelectedValue).ToString()) == 15017)
                {//Inch
                    Pipesizefield = "PipeSizeID";
                }
                else if (Convert.ToInt32(((object)ddlPipeDataUnit.SelectedValue).ToString()) == 194)
                {// MM
                    Pipesizefield = "PipeSizeMM_ID";
                }
            }

            DataTable dataTable = new System.Data.DataTable();
            // Clone copies only the schema; rows are re-added one by one so PipeSizePrintDesc can
            // be rewritten on the way.
            dataTable = dataTableOriginal.Clone();
            for (int i = 0; i < dataTableOriginal.Rows.Count; i++)
            {
                // Values are added by position, so this order must match the column order of the
                // table GetPipeSizeData returns. The decimal point in PipeSizePrintDesc becomes
                // the current culture's separator, e.g. "1.5" shows as "1,5" under a culture that
                // uses a comma.
                dataTable.Rows.Add(dataTableOriginal.Rows[i]["PipeSizeMM"].ToString(), Convert.ToInt16(dataTableOriginal.Rows[i]["Rank"]), Convert.ToInt32(dataTableOriginal.Rows[i]["PipeSizeID"]), dataTableOriginal.Rows[i]["PipeSize"].ToString(), dataTableOriginal.Rows[i]["PipeSizeIn"].ToString(), dataTableOriginal.Rows[i]["PipeSizePrintDesc"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), Convert.ToInt32(dataTableOriginal.Rows[i]["PipeSizeMM_ID"]));
            }

            ddlSizeIn.DisplayMember = "PipeSizePrintDesc";
            ddlSizeIn.ValueMember = Pipesizefield;
            ddlSizeIn.DataSource = dataTable;
            dataTableOut.AsEnumerable().Where(s => Convert.ToString(s["PipeSizeID"]).Equals(Convert.ToString(9999))).ToList().ForEach(D => D.SetField("PipeSizeIn", "Other"));
            DataTable dataTable1 = new System.Data.DataTable();
            dataTable1 = dataTableOut.Clone();
            for (int i = 0; i < dataTableOut.Rows.Count; i++)
            {
                dataTable1.Rows.Add(dataTableOut.Rows[i]["PipeSizeMM"].ToString(), Convert.ToInt16(dataTableOut.Rows[i]["Rank"]), Convert.ToInt32(dataTableOut.Rows[i]["PipeSizeID"]), dataTableOut.Rows[i]["PipeSize"].ToString(), dataTableOut.Rows[i]["PipeSizeIn"].ToString(), dataTableOut.Rows[i]["PipeSizePrintDesc"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), Convert.ToInt32(dataTableOut.Rows[i]["PipeSizeMM_ID"]));
            }
            ddlSizeOut.DisplayMember = "PipeSizePrintDesc";
            ddlSizeOut.ValueMember = Pipesizefield;
            ddlSizeOut.DataSource = dataTable1;
            ddlSizeIn.SelectedIndex = 0;
            ddlSizeOut.SelectedIndex = 0;
        }
        /// <summary>
        /// Applies a calculation type chosen by the user. It stores the type in
        /// LineItemBL.ServiceConditions, marks IsCalculateClicked, clears outputs, and relabels the
        /// first column of the service conditions grid. Types other than the four handled only
        /// clear outputs. Nothing is stored while ISLoad is true, but AccessibilityRequested is
        /// reset on every call.
        /// </summary>
        private void ddlCalculationType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ISLoad == false)
            {

                if (ddlCalculationType.SelectedValue != null)
                {
                    LineItemBL.ServiceConditions.calculationType = Convert.ToInt32(ddlCalculationType.SelectedValue);
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                    if (LineItemBL.ServiceConditions.calculationType == 8006)//Equipment Sizing
                    {
                        rgvServiceConditions.Rows[0].Cells[0].Value = CommonShared.GetString(4000);
                        rgvServiceConditions.Rows[1].Cells[0].Value = CommonShared.GetString(4001);
                        rgvServiceConditions.Rows[2].Cells[0].Value = CommonShared.GetString(4002);
                        rgvServiceConditions.Rows[3].Cells[0].Value = CommonShared.GetString(4003);
                        // Only this type writes units into the second column of rows 2 and 3,
                        // taken from the uomId of P1 and P2 of the first service condition.
                        rgvServiceConditions.Rows[2].Cells[1].Value = CommonShared.GetUnits(LineItemBL.ServiceConditions[0].P1.uomId);
                        rgvServiceConditions.Rows[3].Cells[1].Value = CommonShared.GetUnits(LineItemBL.ServiceConditions[0].P2.uomId);
                    }
                    else if (LineItemBL.ServiceConditions.calculationType == 9028)// Check Pipe Class
                    {
                        rgvServiceConditions.Rows[0].Cells[0].Value = CommonShared.GetString(4014);
                        rgvServiceConditions.Rows[1].Cells[0].Value = CommonShared.GetString(4014);
                        rgvServiceConditions.Rows[2].Cells[0].Value = CommonShared.GetString(4002);
                        rgvServiceConditions.Rows[3].Cells[0].Value = CommonShared.GetString(4003);
                    }
                    else if (LineItemBL.ServiceConditions.calculationType == 4117)//Leak Path Analysis
                    {
                        rgvServiceConditions.Rows[0].Cells[0].Value = CommonShared.GetString(4000);
                        rgvServiceConditions.Rows[1].Cells[0].Value = CommonShared.GetString(4001);
                        rgvServiceConditions.Rows[3].Cells[0].Value = CommonShared.GetString(4003);
                        rgvServiceConditions.Rows[2].Cells[0].Value = CommonShared.GetString(4014);
                        // Row 2's unit cell is emptied, while the other rows' unit cells are left
                        // as they were.
                        rgvServiceConditions.Rows[2].Cells[1].Value = "";
                    }
                    else if (LineItemBL.ServiceConditions.calculationType == 4118)//Leak Rate
                    {
                        // The null check below skips the radio toggling when either cell element
                        // is unavailable.
                        GridCellElement dpCell = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[3], rgvServiceConditions.Columns[0]);
                        GridCellElement PRcell = rgvServiceConditions.TableElement.GetCellElement(rgvServiceConditions.Rows[4], rgvServiceConditions.Columns[0]);
                        if (dpCell != null && PRcell != null)
                        {
                            // When the row 3 radio named RadRadio_P2 is off, it is switched on and
                            // the row 4 radio off. IsP2Enable is then set to 1, and
                            // rgvServiceConditions_EnableDisablePressureRow(3, 4) updates the two
                            // pressure rows. If the radio is already on, nothing changes.
                            if (dpCell.Children[0].Name == "RadRadio_P2" && ((RadToggleButtonElement)dpCell.Children[0]).ToggleState != ToggleState.On)
                            {
                                LineItemBL.IsP2Enable = 1;
                                ((RadToggleButtonElement)PRcell.Children[0]).ToggleState = ToggleState.Off;
                                ((RadToggleButtonElement)dpCell.Children[0]).ToggleState = ToggleState.On;
                                rgvServiceConditions_EnableDisablePressureRow(3, 4);
                            }
                        }
                        rgvServiceConditions.Rows[0].Cells[0].Value = CommonShared.GetString(4000);
                        rgvServiceConditions.Rows[1].Cells[0].Value = CommonShared.GetString(4001);
                        rgvServiceConditions.Rows[2].Cells[0].Value = CommonShared.GetString(4002);
                        rgvServiceConditions.Rows[3].Cells[0].Value = CommonShared.GetString(4014);
                    }
                    // Outputs are cleared a second time, after the relabelling.
                    rgvServiceConditions_ClearOutPuts();
                }
            }
            ddlCalculationType.AccessibilityRequested = false;
        }
        
        /// <summary>
        /// Accepts the minimum design pressure when the box is left, refusing it when it exceeds
        /// the maximum. Text that is empty, or only "." or "-", is not converted. Emptying the box
        /// stores -777777.7777777, and the text is never restored while that value is held.
        /// </summary>
        private void txtMinPress_Leave(object sender, EventArgs e)
        {
            if (txtMaxPress.Text != string.Empty && txtMaxPress.Text.Trim() != "." && txtMaxPress.Text.Trim() != "-" && txtMinPress.Text != string.Empty && txtMinPress.Text.Trim() != "." && txtMinPress.Text.Trim() != "-")
            {
                // Only a strict inequality is refused: max 100 with min 150 is rejected, while min
                // 100 with max 100 is accepted.
                if (Convert.ToDouble(txtMaxPress.Text.Trim()) < Convert.ToDouble(txtMinPress.Text.Trim()))
                {
                    // On refusal the outputs are cleared and the box reverts to the last stored
                    // minimum, or keeps the typed text when -777777.7777777 is stored. The return
                    // also skips DesignDataEvaluateRules.
                    RadMessageBox.Show("Minimum pressure cannot be greater than maximum pressure.", CommonShared.AppTitle);
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                    if (LineItemBL.DesignDataPressureMin != -777777.7777777)
                    {
                        txtMinPress.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMin);
                    }
                    return;
                }
            }
            if (txtMinPress.Text != string.Empty && txtMinPress.Text.Trim() != "." && txtMinPress.Text.Trim() != "-")
            {
                // A usable value goes to both LineItemBL.DesignDataPressureMin and
                // CommonShared.DesignMinPress.
                LineItemBL.DesignDataPressureMin = CommonShared.DesignMinPress = Convert.ToDouble(txtMinPress.Text);
            }
            else
            {
                // Emptying writes -777777.7777777 to LineItemBL only, and
                // CommonShared.DesignMinPress keeps its previous value. A lone "." or "-" leaves
                // the stored value untouched and puts its formatted text back in the box.
                if(txtMinPress.Text==string.Empty)
                {
                    LineItemBL.DesignDataPressureMin = -777777.7777777;
                }
                if (LineItemBL.DesignDataPressureMin != -777777.7777777)
                {
                    txtMinPress.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataPressureMin);
                }
            }
            // Rules run after every accepted, emptied or reverted entry, but not after a refused
            // one.
            DesignDataEvaluateRules();
        }

        /// <summary>
        /// Temperature counterpart of txtMinPress_Leave, with the same max/min comparison, refusal
        /// and revert steps. It also stores a converted copy of the minimum.
        /// </summary>
        private void txtMinTemp_Leave(object sender, EventArgs e)
        {
            if (txtMaxTemp.Text != string.Empty && txtMaxTemp.Text.Trim() != "." && txtMaxTemp.Text.Trim() != "-" && txtMinTemp.Text != string.Empty && txtMinTemp.Text.Trim() != "." && txtMinTemp.Text.Trim() != "-")
            {
                if (Convert.ToDouble(txtMaxTemp.Text.Trim()) < Convert.ToDouble(txtMinTemp.Text.Trim()))
                {
                    RadMessageBox.Show("Minimum temperature cannot be greater than maximum temperature.", CommonShared.AppTitle);
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                    if (LineItemBL.DesignDataTemperatureMin != -777777.7777777)
                    {
                        txtMinTemp.Text = CommonBL.SetCommonFormatDesignData(LineItemBL.DesignDataTemperatureMin);
                    }
                    return;
                }
            }
            if (txtMinTemp.Text != string.Empty && txtMinTemp.Text.Trim() != "." && txtMinTemp.Text.Trim() != "-")
            {
                LineItemBL.DesignDataTemperatureMin = CommonShared.DesignMinTemp = Convert.ToDouble(txtMinTemp.Text);
                // The entry is converted from the unit selected in rddlDesignTempUnits to unit ID
                // 14 and kept in ServiceConditions.minTempDegF alongside the raw value.
                LineItemBL.ServiceConditions.minTempDegF = UnitConversion.ConvertTemperature(Convert.ToDouble(txtMinTemp.Text), Convert.ToInt32(rddlDesignTempUnits.SelectedValue), 14L);
            }
            else
            {
                if (txtMinTemp.Text == string.Empty)
                {
                    // As in the pressure handler, an empty temperature clears the stored
                    // minimum in both places, together with its converted value.
                    CommonShared.DesignMinTemp = -777777.7777777;
                    LineItemBL.DesignDataTemperatureMin = -777777.7777777;
                    LineItemBL.ServiceConditions.minTempDegF = -777777.7777777;
                }
                // This revert reads CommonShared.DesignMinTemp, whereas the refusal path above
                // reverts from LineItemBL.DesignDataTemperatureMin.
                if (CommonShared.DesignMinTemp != -777777.7777777)
                {
                    txtMinTemp.Text = CommonBL.SetCommonFormatDesignData(CommonShared.DesignMinTemp);
                }
            }
        }
   }
}
