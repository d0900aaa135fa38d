/*
 * Drives the grid of spec attributes on the line-item form. A click on the value column sends F2
 * to start editing. rgvSpecSet_CellEditorInitialized then records the current value ids, fills and
 * sizes the drop-down editor, and opens it. ValueCombo_SelectedValueChanged writes the chosen
 * option into the bound Spec and runs rule evaluation. rgvSpecSet_CellEndEdit marks the Spec as
 * changed by comparing ValueId with the OldValueId saved at editor start. The handlers share the
 * OtherTextStr and bMouseRightClick fields and LineItemBL, and ClearSpec, reached from the Delete
 * key, resets one Spec back to no value.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using BL.CPQ;
using BL.Common;
using Shared;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using RuleEngine;
using AL.Common;
using System.Linq;
using System.Runtime.CompilerServices;



namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Grid Events Below

        #region rgvSpecSet_CellFormatting Event

        /// <summary>
        /// Runs for each painted cell but acts only on the attribute-value column. Every property
        /// is set in both its true and false branch, because the grid reuses cell elements across
        /// rows and a style left from one row would otherwise show on another.
        /// </summary>
        private void rgvSpecSet_CellFormatting(object sender, CellFormattingEventArgs e)
        {

            // To check whether it is spec cell, it is better to add column name and than compare with attribute value.
            if (e.Column.Name.ToUpper() == "colAttValue".ToUpper())
            {
                // Each grid row is bound to a Spec, so the row's DataBoundItem is cast straight to
                // that type.
                Spec spec = (Spec)e.CellElement.RowElement.Data.DataBoundItem;


                // Values the user has added or changed are shown bold and all others regular, so
                // edited attributes stand out after Refresh.
                if (spec.Status == CommonShared.SpecStatus.AddedOrModified)
                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Bold);
                else
                    e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Regular);

                // Display Special Valuein Red if true else in Normal color -- Primarily added for M.O.C Special trim / Normal trim
                if (spec.IsSpecial)
                    e.CellElement.ForeColor = Color.Red;
                else
                    e.CellElement.ForeColor = Color.Black;

                // Making any attribute non editable
                if (spec.IsNonEditable)
                    e.CellElement.Enabled = false;
                else
                    e.CellElement.Enabled = true;

                // The second time it is made non-editable: the Stan Bhd Aka and the
                //Not applicable flags were being reset to editable
                if (spec.AttribId == 1043 /*BodyBonnetTypeAKA*/)
                {
                    // This runs after the IsNonEditable check above, so attribute 1043 stays
                    // disabled even when that flag would have enabled it.
                    e.CellElement.Enabled = false;
                }

                

                // Only in debug mode is the tooltip used, to show the Spec's status; a Spec with
                // no value (ValueId 0) gets an empty tooltip.
                if (CommonShared.IsDebugMode)
                {
                    // ValueId 0 means no value is chosen, as ClearSpec sets it to 0 when clearing.
                    if (spec.ValueId != 0)
                        e.CellElement.ToolTipText = spec.Status.ToString();
                    else
                        e.CellElement.ToolTipText = string.Empty;
                }


            }

        }

        #endregion

        #region rgvSpecSet_CellEditorInitialized Event

        /// <summary>
        /// Prepares the drop-down editor for a value cell. It saves the current ids, runs the
        /// sizing and pricing rule check, and fills the list with options. It sizes the popup,
        /// colours invalid options red, and selects the current value. Finally it sends F4 to open
        /// the list.
        /// </summary>
        private void rgvSpecSet_CellEditorInitialized(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // The busy cursor is reset to Default at the end of the method, whichever column was
            // edited.
            Cursor.Current = Cursors.AppStarting;

            // To check whether it is spec cell, it is better to add column name and than compare with attribute value.
            if (e.Column.Name.ToUpper() == "colAttValue".ToUpper())
            {
                // The value column uses a drop-down editor, so the active editor and its element
                // are cast to the Telerik drop-down types.
                Telerik.WinControls.UI.RadDropDownListEditor editor = (Telerik.WinControls.UI.RadDropDownListEditor)rgvSpecSet.ActiveEditor;
                Telerik.WinControls.UI.RadDropDownListEditorElement dropDown = (Telerik.WinControls.UI.RadDropDownListEditorElement)editor.EditorElement;

                // Removing the handler before adding it keeps one subscription even though the
                // same editor element can be initialised many times.
                dropDown.MouseDown -= new MouseEventHandler(dropDown_MouseDown);
                dropDown.MouseDown += new MouseEventHandler(dropDown_MouseDown);

                dropDown.TextChanged += new EventHandler(dropDown_TextChanged);

                // Attaches the spec drop-down context menu to the editor's popup, so a right-click
                // inside the opened list shows that menu.
                radContextMenuManager.SetRadContextMenu(dropDown.Popup, this.radContextMenuSpecDropdown);

                dropDown.Popup.MouseDown += new MouseEventHandler(dropDown_MouseDown);

                // The value-changed handler is detached while the data source is replaced and
                // SelectedIndex is cleared. Those programmatic changes would otherwise run
                // ValueCombo_SelectedValueChanged. It is attached again further down, after the
                // list is ready.
                dropDown.SelectedValueChanged -= new Telerik.WinControls.UI.Data.ValueChangedEventHandler(ValueCombo_SelectedValueChanged);


                // The Spec for the row being edited; every change below is made on this object,
                // not on the editor.
                Spec rgvCurrentSpec = (Spec)e.Row.DataBoundItem;


                // Saving the current ids lets rgvSpecSet_CellEndEdit detect a real change by
                // comparing OldValueId with ValueId when editing ends.
                rgvCurrentSpec.OldValueId = rgvCurrentSpec.ValueId;
                rgvCurrentSpec.OlPricingdValueId = rgvCurrentSpec.PricingValueId;
                // Model-code generation for the Spec's component is turned off only while the
                // sizing and pricing rules are checked, then turned back on.
                LineItemBL.Components[rgvCurrentSpec.ProductId].CanGenerateModelCode = false;
                 LineItemBL.CheckSizingPricingAttributeEvaluateRules(rgvCurrentSpec, true);
                 LineItemBL.Components[rgvCurrentSpec.ProductId].CanGenerateModelCode = true;
                                        

                // When the Spec asks for it, the "." in option texts and in the Spec's own text is
                // replaced with the current culture's decimal separator. For example, "2.5"
                // becomes "2,5" under a comma culture.
                if (rgvCurrentSpec.ConvertDecimalSeperator == true)
                {
                    // The loop stops at the first option whose text has no ".", and options after
                    // it are left as they are.
                    foreach (BL.Common.SpecOption sO in rgvCurrentSpec.SpecOptionSet)
                    {
                        if (sO.ValueStr.Contains(".") == false)//check no need to convert the seperator.
                            break;
                        sO.ValueStr = sO.ValueStr.Replace(".", System.Windows.Forms.Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    }
                    rgvCurrentSpec.ValueStr = rgvCurrentSpec.ValueStr.Replace(".", System.Windows.Forms.Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }

                // The active profile decides the list: only options flagged isValid, or the full
                // option set, which then includes invalid ones shown in red below.
                if (BL.CPQ.CommonBL.ActiveProfile.ShowValidSpecvalues)
                {
                    //Filter out invalid spec options.
                    var validSpecOption = rgvCurrentSpec.SpecOptionSet.Where(x => x.isValid == true);
                    dropDown.DataSource = validSpecOption;
                }
                else
                {
                    //Here no filtering on Spec options.
                     dropDown.DataSource = rgvCurrentSpec.SpecOptionSet;
                }
                // Upper limits in pixels for the popup: width before padding, and height before a
                // scrollbar is needed.
                int dropdownWidth = 400;
                int maxheight = 400;

                int Measuredwidth = 0;
                int height = 0;


                // The height is item count times item height, capped at maxheight. For example, 12
                // items of 20 px give 240; 30 items give 600, which is capped to 400.
                height = (dropDown.Items.Count * dropDown.ItemHeight > maxheight) ? maxheight : (dropDown.Items.Count * dropDown.ItemHeight);
                // Spec Name = "APPLICABLE STANDARD(BODY)":
                //If we fix the drop down list width. All the item will be visible in drdowlist.
                foreach (RadListDataItem item in dropDown.Items)
                {
                    // The width is estimated at 8 pixels per character of the longest item text.
                    // For example, a 30-character text gives 240.
                    Measuredwidth = (item.Text.Length * 8 > Measuredwidth) ? item.Text.Length * 8 : Measuredwidth;

                }
                // The width is capped at 400 and 10 px of padding is added. Continuing the
                // example, 240 becomes 250, or 275 once a scrollbar is allowed for below.
                Measuredwidth = ((Measuredwidth > dropdownWidth) ? dropdownWidth : Measuredwidth) + 10;
                //Add addition space if a Vertical scroll bar is added.
                if (height == maxheight)
                    Measuredwidth = Measuredwidth + 25;

                if (Measuredwidth == dropdownWidth)
                    height = height + 25;

                // The popup's minimum size is set from these numbers, so long option texts are not
                // cut off when the list opens.
                dropDown.Popup.DropDownMinSize = new Size(Measuredwidth, height + 1);


                // Clears any selection left over from the new data source, so the loop further
                // down can select only the Spec's current value.
                dropDown.SelectedIndex = -1;

                // The value-changed handler is re-attached now that the list is filled. The index
                // handlers are removed and added again so each is subscribed only once.
                dropDown.SelectedValueChanged += new Telerik.WinControls.UI.Data.ValueChangedEventHandler(ValueCombo_SelectedValueChanged);
                dropDown.SelectedIndexChanging -= new Telerik.WinControls.UI.Data.PositionChangingEventHandler(dropDown_SelectedIndexChanging);
                dropDown.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(dropDown_SelectedIndexChanging);
                dropDown.SelectedIndexChanged -= new PositionChangedEventHandler(dropDown_SelectedIndexChanged);
                dropDown.SelectedIndexChanged += new PositionChangedEventHandler(dropDown_SelectedIndexChanged);
                // Each option's colour and enabled state is set per item. Along the way, the
                // Spec's IsSpecial flag is refreshed from the option that matches its current
                // value.
                foreach (RadListDataItem li in dropDown.Items)
                {
                    // A Spec whose ValueId is 0 has no value, so no option can match it here.
                    if (rgvCurrentSpec.ValueId != 0 && rgvCurrentSpec.ValueId == Convert.ToInt32(li.Value))
                    {
                        // IsSpecial mirrors whether the currently chosen option is invalid, which
                        // the cell formatter then shows in red.
                        rgvCurrentSpec.IsSpecial = !((SpecOption)li.DataBoundItem).isValid;
                        rgvCurrentSpec.IsAttStrLoaded = false;
                    }
                    // Invalid options are listed in red and valid ones in black, both in the same
                    // font, so only colour tells them apart.
                    if (((SpecOption)li.DataBoundItem).isValid == false)
                    {
                        li.ForeColor = Color.Red;
                        li.Font = new Font("Segoe UI", 10F);
                    }
                    else
                    {
                        li.ForeColor = Color.Black;
                        li.Font = new Font("Segoe UI", 10F);
                    }

                    // For this attribute, when a piping component exists on the line item, every
                    // option except ValueId 505 is disabled. GetComponentIdOfCompType returns -1
                    // when there is no such component, and then nothing is disabled.
                    if (rgvCurrentSpec.AttribId == (int)CommonShared.Attributes.FLSCONN)
                    {
                        int pipingCompId = LineItemBL.GetComponentIdOfCompType((int)CommonShared.ComponentTypes.Piping);
                        if (pipingCompId != -1 && ((SpecOption)li.DataBoundItem).ValueId != 505)
                            li.Enabled = false;
                    }

                }

                // Selects the option equal to the Spec's current ValueId and colours the editor
                // text red if that option is invalid. The loop stops at the first match.
                foreach (RadListDataItem rlstdItem in dropDown.Items)
                {
                    if (System.Int32.Parse(rlstdItem.Value.ToString()) == rgvCurrentSpec.ValueId)
                    {
                        rlstdItem.Selected = true;
                        if (((SpecOption)rlstdItem.DataBoundItem).isValid == false)
                            editor.EditorElement.ForeColor = Color.Red;
                        else
                            editor.EditorElement.ForeColor = Color.Black;
                        break;
                    }

                }

                // Sends F4 to the focused editor so its list drops open as soon as editing starts.
                SendKeys.Send("{F4}");

            }


            this.Cursor = Cursors.Default;
        }
        #endregion

        #region rgvSpecSet_CellEndEdit Event

        /// <summary>
        /// Runs when editing of a cell ends. For the value column it first writes any typed free
        /// text into the Spec and its option set, then marks the Spec as changed if its value
        /// differs from the one saved when the editor opened.
        /// </summary>
        private void rgvSpecSet_CellEndEdit(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            // To check whether it is spec cell, it is better to add column name and than compare with attribute value.
            if (e.Column.Name.ToUpper() == "colAttValue".ToUpper())
            {

                // The typed text kept in OtherTextStr is written back only when the Spec holds
                // value 9999 and its Other text is not empty. It must also differ from
                // OtherTextStr, ignoring case.
                Spec Spec = (Spec)e.Row.DataBoundItem;
                //*** Copy value from static variable and clear
                if (Spec.ValueId != 0 && Spec.ValueId == 9999 && Spec.Other.Trim() != string.Empty && Spec.Other.ToUpper() != OtherTextStr.ToUpper())
                {
                    //Update Spec and parent spec
                    if (!OtherTextStr.Contains("[Other]"))
                    {
                        // The translated "Other" marker is appended in square brackets. For
                        // example, "Brass" becomes "Brass [Other]" when the translation is
                        // "Other".
                        OtherTextStr = OtherTextStr + " [" + Shared.CommonShared.Translate("Other") + "]";
                    }
                    Spec.Other = OtherTextStr;
                    Spec.ValueStr = OtherTextStr;
                    // The 9999 option in the set gets the same text, so the list shows the typed
                    // value the next time it opens.
                    foreach (SpecOption sO in Spec.SpecOptionSet)
                    {
                        if (sO.ValueId == 9999)
                        {
                            sO.ValueStr = OtherTextStr;
                            sO.Other = OtherTextStr;
                        }
                    }
                }
                // The field is cleared on every end-edit, so typed text from one cell cannot carry
                // over to the next edit.
                OtherTextStr = string.Empty;
                
                // Mark Status to Modified (Coloring will be taken care by Rendering function)
                if (Spec.ValueId != 0 && Spec.OldValueId != Spec.ValueId)
                {
                    // OldValueId was saved in rgvSpecSet_CellEditorInitialized. A non-zero value
                    // that differs from it marks the Spec as modified, and the refresh then
                    // redraws it bold through CellFormatting.
                    Spec.Status = CommonShared.SpecStatus.AddedOrModified;
                    // The Spec's display text is copied from the option whose ValueId matches the
                    // new value.
                    Spec.ValueStr = Spec.SpecOptionSet.FirstOrDefault(s => s.ValueId == Spec.ValueId).ValueStr;
                    this.rgvSpecSet.MasterTemplate.Refresh();

                    
                    // Both UI updates are keyed on the Spec that changed, so they run only when
                    // the value changed.
                    DisplayCustomTrimUI(Spec);
                    Check_3Way_UI(Spec.AttribId);

                }

                // For attribute 4015 under a culture whose decimal separator is ",", the "." in
                // the display text is replaced with ",".
                if (Spec.ValueId != 0 && Spec.AttribId == 4015)
                {
                    if(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                    Spec.ValueStr = Spec.ValueStr.Replace(".", Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }
            }
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region rgvSpecSet_CellClick Event

        /// <summary>
        /// Handles clicks on the spec grid. A click on the value column starts editing with F2
        /// unless the bMouseRightClick flag is set. A click on the attribute column of a UI
        /// attribute opens the SelectionDetails dialog. The non-editable and editable branches
        /// differ mainly in the isNonEditable flag they pass to the dialog.
        /// </summary>
        private void rgvSpecSet_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            
            // Group rows and the indent column have no Spec behind them, so the click is ignored
            // for them before any cast.
            Cursor.Current = Cursors.AppStarting;


            //To Fix: When a group row is clicked no error must be thrown.
            if (rgvSpecSet.CurrentRow.ToString() == "Telerik.WinControls.UI.GridViewGroupRowInfo")
                return;

            //To Fix: When clicked on header of RadGridView cell click event throws error. 
            if (e.Column is Telerik.WinControls.UI.GridViewIndentColumn) return;


            // All work happens only when the sender is a data cell; for other senders the method
            // returns without resetting the flag or the cursor.
            if (sender is GridDataCellElement)
            {
                // A non-editable Spec has the cell at index 1 of its row set to read-only, then
                // takes the same click handling with SelectionDetails.isNonEditable set to true.
                if (((Spec)rgvSpecSet.CurrentRow.DataBoundItem).IsNonEditable)//To FIx: After pressing backspace Delete Button is not visible.
                {
                    ((GridDataCellElement)sender).RowInfo.Cells[1].ReadOnly = true;
                    // Handling needs a selected row, a current row and a column, and the clicked
                    // row must not be the table header.
                    if (rgvSpecSet.SelectedRows.Count != 0)
                    {
                        if (rgvSpecSet.CurrentRow == null || e.Column == null)
                            return;

                        if (!(e.Row is GridViewTableHeaderRowInfo))
                        {
                            //Telerik Code

                            Spec rgvCurrentSpec = (Spec)e.Row.DataBoundItem;
                            // F2 starts editing the value cell, which leads to
                            // rgvSpecSet_CellEditorInitialized. A right-click flagged in
                            // bMouseRightClick skips this.
                            if (e.Column.Name.ToUpper() == "colAttValue".ToUpper() && bMouseRightClick == false)
                            {
                                SendKeys.Send("{F2}");
                            }

                            else if (e.Column.Name.ToUpper() == "colAttribute".ToUpper())
                            {
                                if (rgvCurrentSpec.IsUIAttribute)
                                {

                                    // SpecValueChanged is cleared before the dialog opens. After
                                    // it closes, the flag shows whether the dialog changed a
                                    // value.
                                    LineItemBL.SpecValueChanged = false;
                                    SelectionDetails.isNonEditable = true;
                                    // The using block disposes the dialog whether or not it was
                                    // shown.
                                    using (SelectionDetails form = new SelectionDetails(rgvCurrentSpec))
                                    {


                                        // -1 means the revision is unknown. Both values must be
                                        // found for the revision rule below to apply.
                                        int CurrentRev = -1;
                                        int CurrentMainRev = -1;

                                        if (CommonAL.MainForm.radddlLineItemRevisions != null)
                                        {
                                            if (CommonAL.MainForm.radddlLineItemRevisions.SelectedValue != null)
                                            {
                                                // The selected revision is read as "main.rev". For
                                                // example, "3.2" gives CurrentMainRev 3 and
                                                // CurrentRev 2; text without a "." leaves both at
                                                // -1.
                                                string[] ListSelectedValue = CommonAL.MainForm.radddlLineItemRevisions.SelectedValue.ToString().Split('.');
                                                if (ListSelectedValue.Length >= 2)
                                                {
                                                    CurrentRev = Convert.ToInt32(ListSelectedValue[1]);
                                                    CurrentMainRev = Convert.ToInt32(ListSelectedValue[0]);
                                                }
                                            }
                                            if (CurrentRev != -1 && CurrentMainRev != -1)
                                            {
                                                // && binds tighter than ||. The dialog therefore
                                                // opens when RevNo is negative, or when both
                                                // revisions are at or above the maximums kept on the
                                                // main form. With unknown revisions it opens
                                                // unconditionally, and with no revision list it
                                                // never opens.
                                                if (Convert.ToInt32(LineItemBL["RevNo"]) < 0 || CurrentRev >= CommonAL.MainForm.MaxRevision && CurrentMainRev >= CommonAL.MainForm.MaxProjectRevision)
                                                    form.ShowDialog();
                                            }
                                            else
                                                form.ShowDialog();
                                        }
                                        // Refreshes the grid so any values the dialog changed are
                                        // drawn at once.
                                        this.rgvSpecSet.MasterTemplate.Refresh();
                                    }

                                    if (LineItemBL.SpecValueChanged)
                                    {
                                        // Only changes to attributes that affect valve sizing mark
                                        // calculation as required. They colour the Calculate
                                        // button red and clear the service-condition outputs.
                                        if (rgvCurrentSpec.AffectsValveSizing)
                                        {
                                            LineItemBL.IsCalculateRequired = true;
                                            CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                                            rgvServiceConditions_ClearOutPuts();
                                        }
                                        LineItemBL.SpecValueChanged = false;
                                    }
                                }
                                // Custom-trim and three-way UI are refreshed for the clicked
                                // attribute whether or not the dialog ran.
                                DisplayCustomTrimUI(rgvCurrentSpec);
                                Check_3Way_UI(rgvCurrentSpec.AttribId);

                            }
                        }
                    }
                  
                }
                else
                {
                    // The editable path mirrors the branch above with isNonEditable false. It
                    // disposes the dialog in a finally block instead of a using block.
                    if (rgvSpecSet.SelectedRows.Count != 0)
                    {
                        //Telerik Code

                        if (rgvSpecSet.CurrentRow == null || e.Column == null)
                            return;

                        if (!(e.Row is GridViewTableHeaderRowInfo))
                        {
                            //Telerik Code

                            Spec rgvCurrentSpec = (Spec)e.Row.DataBoundItem;
                            // The static flag is shared by all SelectionDetails dialogs, so it is
                            // set on every click before any dialog is created.
                            SelectionDetails.isNonEditable = false;
                            if (e.Column.Name.ToUpper() == "colAttValue".ToUpper() && bMouseRightClick == false)
                            {
                                SendKeys.Send("{F2}");
                            }
                            //***Update the associated text box with the selected value of spec
                            else if (e.Column.Name.ToUpper() == "colAttribute".ToUpper())
                            {
                                if (rgvCurrentSpec.IsUIAttribute)
                                {
                                    LineItemBL.SpecValueChanged = false;
                                    // Created before the revision check, so it is disposed in the
                                    // finally block even when it is never shown.
                                    SelectionDetails form = new SelectionDetails(rgvCurrentSpec);

                                    try
                                    {
                                        int CurrentRev = -1;
                                        int CurrentMainRev = -1;

                                        if (CommonAL.MainForm.radddlLineItemRevisions != null)
                                        {
                                            if (CommonAL.MainForm.radddlLineItemRevisions.SelectedValue != null)
                                            {
                                                string[] ListSelectedValue = CommonAL.MainForm.radddlLineItemRevisions.SelectedValue.ToString().Split('.');
                                                if (ListSelectedValue.Length >= 2)
                                                {
                                                    CurrentRev = Convert.ToInt32(ListSelectedValue[1]);
                                                    CurrentMainRev = Convert.ToInt32(ListSelectedValue[0]);
                                                }
                                            }
                                            // Same revision rule as the non-editable branch: show
                                            // the dialog when RevNo is negative or both revisions
                                            // are at or above their maximums.
                                            if (CurrentRev != -1 && CurrentMainRev != -1)
                                            {
                                                if ((Convert.ToInt32(LineItemBL["RevNo"]) < 0) || CurrentRev >= CommonAL.MainForm.MaxRevision && CurrentMainRev >= CommonAL.MainForm.MaxProjectRevision)
                                                    form.ShowDialog();
                                            }
                                            else
                                                form.ShowDialog();
                                        }
                                        this.rgvSpecSet.MasterTemplate.Refresh();
                                    }
                                    finally
                                    {
                                        if (form != null)
                                            form.Dispose();
                                    }

                                    // Unlike the branch above, the Calculate button turns red on
                                    // any change the dialog made, while calculation is marked
                                    // required only for sizing attributes.
                                    if (LineItemBL.SpecValueChanged)
                                    {
                                        if (rgvCurrentSpec.AffectsValveSizing)
                                        {
                                            LineItemBL.IsCalculateRequired = true;
                                            rgvServiceConditions_ClearOutPuts();
                                        }
                                        LineItemBL.SpecValueChanged = false;
                                        CommonAL.MainForm.rbtnCalculate.ButtonFillElement.BackColor = Color.FromArgb(255, 102, 102);
                                    }
                                }
                                DisplayCustomTrimUI(rgvCurrentSpec);
                                Check_3Way_UI(rgvCurrentSpec.AttribId);

                            }
                        }
                    }
                }
                // The right-click flag is cleared after each handled click, so it suppresses F2
                // for one click only.
                bMouseRightClick = false;
                this.Cursor = Cursors.Default;
            }
        }

        #region rgvSpecSet_KeyDown Event

        /// <summary>
        /// The Delete key clears the current Spec's value through ClearSpec; the sender and event
        /// arguments are not used there.
        /// </summary>
        private void rgvSpecSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RadGridView rgridLineitem = (RadGridView)sender;

                ClearSpec(null, null);
            }

        }
        #endregion

        #endregion

        #region ClearSpec function

        /// <summary>
        /// Resets the current Spec to having no value. It clears its flags and Other text, runs the
        /// validity check, restores the current row by attribute, and rebinds the activities. It
        /// acts only when exactly one row is selected.
        /// </summary>
        private void ClearSpec(object sender, System.EventArgs e)
        {

            Cursor.Current = Cursors.AppStarting;


            // Clear Spec Value by selecting record

            if (rgvSpecSet.SelectedRows.Count == 1 && rgvSpecSet.CurrentRow != null)
            {
                Spec rgvCurrentSpec = (Spec)rgvSpecSet.CurrentRow.DataBoundItem;

                // Separate Special Trim checkbox on the Daily label Header form

                // fixed value below
                if (rgvCurrentSpec.AttribId == 4015)
                {
                    // Clearing attribute 4015 also turns off the shared special-trim and
                    // custom-trim flags and unticks their checkboxes, so form state matches the
                    // empty value.
                    CommonShared.IsSpecialTrim = false;
                    chkSpecialTrim.Checked = false;

                    CommonShared.IsCustomTrim = false;
                    chkCustomPctOpen.Checked = false;
                }
                // The old ids are saved before being zeroed, so code that compares OldValueId with
                // ValueId can see what was cleared.
                rgvCurrentSpec.OldValueId = rgvCurrentSpec.ValueId;
                rgvCurrentSpec.OlPricingdValueId = rgvCurrentSpec.PricingValueId;
                // Default status makes the formatter draw the value in regular weight again.
                rgvCurrentSpec.Status = CommonShared.SpecStatus.Default;
                rgvCurrentSpec.ValueId = 0;
                rgvCurrentSpec.PricingValueId = 0;
                //*** Reset IsSpecial in the Lineitem Specset
                rgvCurrentSpec.IsSpecial = false;
                rgvCurrentSpec.IsAttStrLoaded = false;
                rgvCurrentSpec.IsAttValueStrLoaded = false;
                rgvCurrentSpec.IsSimilarTo = false;
                //*** clear the other string which was used in rule execution to carry the other value statically. 
                rgvCurrentSpec.Other = string.Empty;
                // The Spec's revision number is reset along with its value.
                rgvCurrentSpec.SpecRevNo = 0;


                // Re-checks the spec set's validity after the value is cleared, through the Spec's
                // own LineItemBL.
                rgvCurrentSpec.LineItemBL.CheckSpecSetForValidity(rgvCurrentSpec);





                // Finds the row bound to the same AttribId and makes it current again, then
                // scrolls it into view. The loop stops at the first match.
                for (int i = 0; i < rgvSpecSet.Rows.Count; i++)
                {
                    Spec tempSpec = (Spec)rgvSpecSet.Rows[i].DataBoundItem;
                    if (tempSpec.AttribId == rgvCurrentSpec.AttribId)
                    {
                        rgvSpecSet.CurrentRow = rgvSpecSet.Rows[i];
                        SetGridCurrentRowEnsureVisible();
                        break;
                    }
                }

                // Activities are rebound and the grid refreshed last, after all Spec fields are
                // reset.
                RebindLineItemActivities();
                this.rgvSpecSet.MasterTemplate.Refresh();

            }
           
            Cursor.Current = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// Scrolls the grid so the current row is visible; does nothing when there is no current
        /// row.
        /// </summary>
        public void SetGridCurrentRowEnsureVisible()
        {
            if (rgvSpecSet.CurrentRow != null)
            {
                rgvSpecSet.CurrentRow.EnsureVisible();
            }
        }

        #region ValueCombo_SelectedValueChanged Event

        /// <summary>
        /// Applies a choice from the value drop-down to the current row's Spec. A null selection
        /// with typed text stores free text under value 9999. A different value updates the Spec,
        /// runs the rules, clears outputs for sizing and actuator attributes, and redraws the
        /// drawing for drawing attributes. The same value only refreshes flags and the drop-down
        /// style.
        /// </summary>
        private void ValueCombo_SelectedValueChanged(object sender, Telerik.WinControls.UI.Data.ValueChangedEventArgs e)
        {

            Cursor.Current = Cursors.AppStarting;


            RadDropDownListEditorElement valueCombo = sender as RadDropDownListEditorElement;
            // The Spec comes from the grid's current row, not from the drop-down, so it is the row
            // being edited.
            Spec rgvCurrentSpec = (Spec)this.rgvSpecSet.CurrentRow.DataBoundItem;


            // A null SelectedValue means nothing is chosen from the list. Only typed text on a
            // Spec already at 9999 is handled; otherwise the method just resets the cursor and
            // returns.
            if (valueCombo.SelectedValue == null)
            {
                #region Possible Combos when Selected value is Null or dropdown is editable
                //***if selected value is null and if the user has entered a string on the drop down 
                if (((RadDropDownListElement)sender).EditableElementText != string.Empty && this.rgvSpecSet.CurrentRow != null && rgvCurrentSpec.ValueId == 9999)
                {
                    //***Update the old values to the dorpdowns so that user finds the updated values on the collapsed gridview
                    rgvCurrentSpec.ValueId = 9999;
                    // The typed text becomes the Spec's value. Load flags, IsSpecial and
                    // IsSimilarTo are reset, and the status is set to modified.
                    rgvCurrentSpec.IsAttStrLoaded = false;
                    rgvCurrentSpec.IsAttValueStrLoaded = false;
                    rgvCurrentSpec.ValueStr = string.Empty;
                    rgvCurrentSpec.OldValueId = 0;
                    rgvCurrentSpec.IsSpecial = false;
                    rgvCurrentSpec.IsSimilarTo = false;
                    rgvCurrentSpec.Status = CommonShared.SpecStatus.AddedOrModified;
                    ((RadDropDownListElement)sender).EditableElementText.Trim();
                    // The typed text is trimmed and gets the translated "[Other]" suffix unless it
                    // already contains it. For example, " Brass " becomes "Brass [Other]".
                    string tempStr= ((RadDropDownListElement)sender).EditableElementText.Trim();

                    if (!tempStr.Contains("[" + Shared.CommonShared.Translate("Other") + "]"))
                    {

                        tempStr = tempStr + " [" + Shared.CommonShared.Translate("Other") + "]";
                        
                    }



                    rgvCurrentSpec.Other = tempStr;
                    // The 9999 option carries the same text, so the list shows it on the next
                    // open.
                    foreach (SpecOption sO in rgvCurrentSpec.SpecOptionSet)
                    {
                        if (sO.ValueId == 9999)
                        {
                            sO.ValueStr = tempStr;
                            sO.Other = tempStr;
                        }
                    }

                    // Rules are evaluated for the whole line item after the free-text value is
                    // stored.
                    RuleEngine.RuleEngine.EvaluateRules(rgvCurrentSpec.LineItemBL, true, false);
                }
                #endregion
                this.Cursor = Cursors.Default;
                return;
            }

            // The branch is chosen by comparing the Spec's current ValueId with the selected
            // value.
            if (rgvCurrentSpec.ValueId != Convert.ToInt32(valueCombo.SelectedValue))
            {
                #region Update the CureentSpec Values and Remove the NumericUpDown Event if it is sizing Attribute
                //*** When user change the value , re evaluate the values in it to check for the correctness of Selection
                //***Update the values to the dorpdowns so that user finds the updated values on the collapsed gridview
                if (CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(rgvCurrentSpec.AttribId))
                {

                    // For sizing attributes the recalculation handler is detached while the fields
                    // are updated and attached again afterwards. Removing it before adding also
                    // leaves one subscription.
                    rgvCurrentSpec.RecalculateSizing -= new EventHandler(LineItemBL.Spec_RecalculateSizing);

                    // The previous value is saved as OldValueId before the new one is written.
                    rgvCurrentSpec.OldValueId = rgvCurrentSpec.ValueId;
                    rgvCurrentSpec.Status = CommonShared.SpecStatus.AddedOrModified;
                    rgvCurrentSpec.ValueId = Convert.ToInt32(valueCombo.SelectedValue);
                    rgvCurrentSpec.OlPricingdValueId = rgvCurrentSpec.PricingValueId;
                    //*** Set isSpecial if the value selected , invalid value is selected
                    rgvCurrentSpec.IsSpecial = !((SpecOption)valueCombo.SelectedItem.DataBoundItem).isValid;

                    rgvCurrentSpec.IsAttStrLoaded = false;
                    rgvCurrentSpec.IsAttValueStrLoaded = false;
                    rgvCurrentSpec.IsSimilarTo = false;
                    rgvCurrentSpec.Other = string.Empty;

                    rgvCurrentSpec.RecalculateSizing += new EventHandler(LineItemBL.Spec_RecalculateSizing);
                }
                else
                {

                    // Same updates for non-sizing attributes, without touching the recalculation
                    // handler.
                    rgvCurrentSpec.OldValueId = rgvCurrentSpec.ValueId;
                    rgvCurrentSpec.Status = CommonShared.SpecStatus.AddedOrModified;
                    rgvCurrentSpec.ValueId = Convert.ToInt32(valueCombo.SelectedValue);
                    rgvCurrentSpec.OlPricingdValueId = rgvCurrentSpec.PricingValueId;

                    //*** Set isSpecial if the value selected , invalid value is selected
                    rgvCurrentSpec.IsSpecial = !((SpecOption)valueCombo.SelectedItem.DataBoundItem).isValid;
                    rgvCurrentSpec.IsAttStrLoaded = false;
                    rgvCurrentSpec.IsAttValueStrLoaded = false;
                    rgvCurrentSpec.IsSimilarTo = false;
                    rgvCurrentSpec.Other = string.Empty;
                    // Picking a different value puts the 9999 option's text back to "Other",
                    // dropping any earlier typed text.
                    foreach ( SpecOption sO in rgvCurrentSpec.SpecOptionSet)
                    {
                        if (sO.ValueId == 9999)
                        {
                            sO.ValueStr = "Other";
                            sO.Other = "Other";
                        }
                    }

                }
                #endregion

                #region Spec Gridview handling(to reset the dropdown values) and call rule engine, if required
                //Fixed :: Spec filtering is not happening. It throwing 
                //"Parameter count mismatch" error
                //Immediately after the value is selected. 
                
                //*** When user change the value , re evaluate the values in it to check for the correctness of Selection

                LineItemBL.ResetSpecEvaluateRule(rgvCurrentSpec, true, false);


                // Validity is re-checked and the grid refreshed, so changes to options and flags
                // from the rules show at once.
                LineItemBL.CheckSpecSetForValidity(rgvCurrentSpec);
                this.rgvSpecSet.MasterTemplate.Refresh();


                // Changing a sizing or actuator attribute sets IsCalculateClicked and clears the
                // service-condition outputs; the two lists are checked separately.
                if (CommonShared.SizingAttributeList != null && CommonShared.SizingAttributeList.Count > 0 && CommonShared.SizingAttributeList.Contains(rgvCurrentSpec.AttribId))
                {
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                }
                if (CommonShared.ActAttributeList != null && CommonShared.ActAttributeList.Count > 0 && CommonShared.ActAttributeList.Contains(rgvCurrentSpec.AttribId))
                {
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                }
                

                // Attributes in the drawing list trigger a redraw of the drawing image.
                if (CommonShared.DrawingAttributeList.Contains(rgvCurrentSpec.AttribId))
                {
                    rpvpDrawingImage(true);
                }


                //Even after you are done with choosing the sel value, it should be highlighted in grey not in blue
                //so an escape key is pressed to achieve that
                SendKeys.Send("{Esc}");
                #endregion
            }
            else //***When Same value is selected, it validates if the spec doesnot have any invalid options in the attribute level
            {
                // When the same value is chosen again, only IsSpecial and the load flags are
                // refreshed; status and rules are left as they are.
                rgvCurrentSpec.OldValueId = rgvCurrentSpec.ValueId;
                rgvCurrentSpec.ValueId = Convert.ToInt32(valueCombo.SelectedValue);
                if (valueCombo.SelectedValue != null)
                {
                    rgvCurrentSpec.IsSpecial = !((SpecOption)valueCombo.SelectedItem.DataBoundItem).isValid;
                }
                rgvCurrentSpec.IsAttStrLoaded = false;
                rgvCurrentSpec.IsAttValueStrLoaded = false;
                rgvCurrentSpec.IsSimilarTo = false;

                //*** Handling "Other" case
                if (rgvCurrentSpec.ValueId == 9999 && rgvCurrentSpec.ValueId != Convert.ToInt32(valueCombo.SelectedValue))
                {
                    rgvCurrentSpec.Other = string.Empty;
                    foreach (SpecOption sO in rgvCurrentSpec.SpecOptionSet)
                    {
                        if (sO.ValueId == 9999)
                        {
                            sO.ValueStr = string.Empty;
                            sO.Other = string.Empty;
                        }
                    }
                }

                // Typing is allowed only while the value is 9999; any other value makes the editor
                // a fixed list.
                if (rgvCurrentSpec.ValueId == 9999)
                {
                    valueCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDown;
                }
                else
                {
                    valueCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
                }
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        #endregion



    }
}
