/*
 * Keeps a line item form's quantity, tag rows, process, application and service pickers, pricing
 * grid and component pages in step with the line item object in LineItemBL. The quantity handler
 * resizes the tag description list. The pricing handlers validate typed prices, write them back to
 * the matching charge and recompute the total for the selected component page. The component
 * methods rebuild or change the page view, in which each page's Tag holds a product id, and they
 * fill the series dropdowns and the summary grid. Wherever pages are removed in code, the
 * PageRemoving handler is detached first and attached again afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using AL.Common.DraviNo;
using BL.CPQ;
using BL.Common;
using DL.CPQ;
using Shared;
using AL.Common;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region events
        /// <summary>
        /// Clamps the quantity to the range 1 to 1000, then grows or shrinks
        /// LineItemBL.TagDescriptions so there is one tag row per unit, and rebinds the tag grid.
        /// </summary>
        private void txtQuantity_Leave(object sender, EventArgs e)
        {
            // An empty box counts as 1. So do zero and negative values, and anything over 1000
            // becomes 1000.
            if (txtQuantity.Text == String.Empty)
            {
                txtQuantity.Text = "1";
            }
            else if (Convert.ToInt32(txtQuantity.Text) <= 0)
            {
                txtQuantity.Text = "1";
            }
            else if (Convert.ToInt32(txtQuantity.Text) > 1000)
            {
                txtQuantity.Text = "1000";
            }

            // The grid's row count stands for the current number of tag descriptions, so this
            // relies on the grid being bound to LineItemBL.TagDescriptions.
            if (rgvTagInfo.RowCount > Convert.ToInt32(txtQuantity.Text))
            {
                // Deletes from the end, one item per pass. For example, with 5 rows and a quantity
                // of 3, the loop deletes index 4 and then index 3.
                for (int Cntr = rgvTagInfo.RowCount; Cntr > Convert.ToInt32(txtQuantity.Text); Cntr--)
                {
                    LineItemBL.TagDescriptions.DeleteTagDesc(LineItemBL.TagDescriptions[Cntr - 1]);
                }
            }
            else if (rgvTagInfo.RowCount < Convert.ToInt32(txtQuantity.Text))
            {
                // Appends new tag descriptions built from LineItemBL until the count matches. For
                // example, 2 rows and a quantity of 4 give two AddTagDesc calls.
                for (int Cntr = rgvTagInfo.RowCount; Cntr < Convert.ToInt32(txtQuantity.Text); Cntr++)
                {
                    LineItemBL.TagDescriptions.AddTagDesc(LineItemBL);
                }
            }
            // Clearing the data source before assigning the same collection again makes the grid
            // rebuild its rows from the changed list.
            rgvTagInfo.DataSource = null;
            rgvTagInfo.DataSource = LineItemBL.TagDescriptions;
            rgvTagInfo.MasterTemplate.Refresh();
        }

        /// <summary>
        /// Shows the two extra text boxes while the process value is 9999 and hides them otherwise,
        /// then reloads the application dropdown for the chosen process.
        /// </summary>
        private void csddlProcess_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Both this branch and the next one show the boxes, so they appear whenever the
            // process value is 9999, whatever the industry value is.
            if (Convert.ToInt32(csddlIndustry.SelectedValue) == 60 && Convert.ToInt32(csddlProcess.SelectedValue) == 9999)
            {
                radtxtboxProcessOther.Visible = true;
                radtxtboxApplicationOther.Visible = true;
            }
            else if (Convert.ToInt32(csddlProcess.SelectedValue) == 9999)
            {
                radtxtboxProcessOther.Visible = true;
                radtxtboxApplicationOther.Visible = true;
            }
            else
            {
                // Moving away from 9999 clears the text as well as hiding it, so nothing typed
                // earlier stays in the hidden boxes.
                radtxtboxProcessOther.Text = string.Empty;
                radtxtboxApplicationOther.Text = string.Empty;
                radtxtboxProcessOther.Visible = false;
                radtxtboxApplicationOther.Visible = false;
            }

            DataTable dtApplication = BL.CPQ.CommonBL.BindApplication(Convert.ToInt32(csddlProcess.SelectedValue));
            // Rows whose ApplicationID is "0" are deleted, so the only entry with that value is
            // the one inserted at the top below.
            for (int i = 0; i < dtApplication.Rows.Count; i++)
            {
                if (dtApplication.Rows[i]["ApplicationID"].ToString() == "0")
                {
                    dtApplication.Rows[i].Delete();
                }
            }
            // Adds a leading row with only its first column set to "0", as the first entry of the
            // application list.
            DataRow row = dtApplication.NewRow();
            row[0] = "0";
            dtApplication.Rows.InsertAt(row, 0);
            // ValueMember is set before DataSource, so the binding uses ApplicationID from the
            // start.
            csddlApplication.ValueMember = "ApplicationID";
            csddlApplication.DataSource = dtApplication;

            csddlProcess.AccessibilityRequested = false;
        }

        /// <summary>
        /// Shows radTextServiceOther only while the service value is 9999. Unlike the process
        /// handler, it does not clear the text when it hides the box.
        /// </summary>
        private void CsDrpLIService_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if(Convert.ToInt32(csDrpLIService.SelectedValue) == 9999)
            {
                radTextServiceOther.Visible = true;
            }
            else
            {
                radTextServiceOther.Visible = false;
            }

            csDrpLIService.AccessibilityRequested = false;
        }

        private void rgvPricing_CellClick(object sender, GridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// When an LPrice cell starts editing, hooks txtPricing_KeyPress onto the editor's hosted
        /// text box, so every keystroke in that cell is checked as a decimal.
        /// </summary>
        private void rgvPricing_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            if (e.Column.Name == "LPrice")
            {
                // Relies on the LPrice column using a RadTextBoxEditor. With any other editor the
                // cast yields null and the next line throws.
                RadTextBoxEditor editor = e.ActiveEditor as RadTextBoxEditor;
                RadTextBoxEditorElement editorElement = (RadTextBoxEditorElement)editor.EditorElement;
                editorElement.TextBoxItem.HostedControl.KeyPress += txtPricing_KeyPress;
            }
        }

        /// <summary>
        /// After a price edit, normalises the value, stores it on the matching charge, recomputes
        /// the total label for the current component page and reloads the pricing details.
        /// </summary>
        private void rgvPricing_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            decimal valuedecimal = 0;
            // Text that does not parse as a decimal, and any value of zero or less, is replaced by
            // the string returned for resource 50038.
            if (decimal.TryParse(Convert.ToString(e.Value), out valuedecimal) == false)
            {
                rgvPricing.Rows[e.RowIndex].Cells["LPrice"].Value = Shared.CommonShared.GetString(50038);
            }
            else if (Convert.ToDecimal(e.Value.ToString()) <= 0)
            {
                rgvPricing.Rows[e.RowIndex].Cells["LPrice"].Value = Shared.CommonShared.GetString(50038);
            }
            txtPricingGrid.KeyPress -= txtPricing_KeyPress;
            // Finds the charge by the row's ChargeId and stores the cell text as LPrice. Every
            // grid row must have a matching charge; otherwise Find returns null and the assignment
            // throws.
            LineItemBL.LineItemPricings.Find(c => c.ChargeID == Convert.ToInt32(e.Row.Cells["ChargeId"].Value)).LPrice = Convert.ToString(rgvPricing.Rows[e.RowIndex].Cells["LPrice"].Value);

            decimal outPrice = 0;
            // Only the charges whose ProductID equals the selected page's Tag, meaning the
            // component shown on that page, count towards the total.
            List<LineItemPricing> _filteredCharges = LineItemBL.LineItemPricings.FindAll(ch => ch.ProductID == Convert.ToInt32(rpvComponent.SelectedPage.Tag));
            // If any charge marked IsPriceCF holds a price that is not a number, the total shows
            // the resource 50038 text instead of a sum. For example, charges "100" and a CF charge
            // holding that text give no numeric total.
            if (_filteredCharges.Any(_chrg => _chrg.IsPriceCF) && _filteredCharges.Any(_chrg => (_chrg.IsPriceCF && !decimal.TryParse(Convert.ToString(_chrg.LPrice), out outPrice))))
            {
                rgbPricing.Text = "Total Price for " + rpvComponent.SelectedPage.Text + "= " + Shared.CommonShared.GetString(50038);
            }
            else
            { 
                // Otherwise every filtered price is summed, so non-CF charges must hold decimal
                // text. For example, "120.50" and "30" give "=150.50".
                decimal sum = _filteredCharges.Sum(_chrg => Convert.ToDecimal(_chrg.LPrice));
                rgbPricing.Text = "Total Price for " + rpvComponent.SelectedPage.Text + "=" + sum;
            }
            LoadPricingDetails();
        }

        /// <summary>
        /// Makes LPrice read-only on each formatting pass unless the row's IsPriceCF is true.
        /// Editable CF prices are also drawn in bold.
        /// </summary>
        private void rgvPricing_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "LPrice")
            {
                e.CellElement.RowInfo.Cells["LPrice"].ReadOnly = true;
                if (e.CellElement.RowInfo.Cells["IsPriceCF"].Value != null && (bool)e.CellElement.RowInfo.Cells["IsPriceCF"].Value)
                {
                    e.CellElement.RowInfo.Cells["LPrice"].ReadOnly = false;
                    e.CellElement.Font = new Font(e.CellElement.Font.FontFamily, e.CellElement.Font.Size, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Checks each key typed into an LPrice editor. It builds the text the box would hold after
        /// the key and lets CommonBL.validateDecimal decide, with the arguments 8 and 2.
        /// </summary>
        private void txtPricing_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (rgvPricing.CurrentCell.RowIndex >= 0)
            {
                if (rgvPricing.CurrentCell.ColumnInfo.Name == "LPrice")
                {
                    if (Char.IsControl(e.KeyChar)) // allows the backspace key
                    {
                        e.Handled = false;
                        return;
                    }

                    string newText;
                    // With a selection, the key takes the place of the selected text. Without one,
                    // it is inserted at the caret.
                    if (((TextBox)sender).SelectionLength > 0)
                        newText = ((TextBox)sender).Text.Replace(((TextBox)sender).SelectedText, e.KeyChar.ToString());
                    else
                        newText = ((TextBox)sender).Text.Insert(((TextBox)sender).SelectionStart, e.KeyChar.ToString());
                    // Setting Handled to true discards the key, so the validator's result decides
                    // whether the character reaches the box.
                    e.Handled = CommonBL.validateDecimal(newText, ((TextBox)sender).Text, ((TextBox)sender).SelectionStart, 8, 2, e.KeyChar, false);
                }
            }
        }

        #endregion events

        #region methods     

        /// <summary>
        /// Rebuilds the component pages from LineItemBL.Components. It removes every page except
        /// rpvpDefault, then adds the valve page, then the actuator page, then the rest in list
        /// order, and finally sets the close button tooltips.
        /// </summary>
        public void BindComponents()
        {
            // Detached so that removing pages here does not run the user-facing page removal
            // logic.
            rpvComponent.PageRemoving -= rpvComponent_PageRemoving;
            // Removes one page per pass and breaks, because removing from Pages inside the foreach
            // would invalidate the enumerator. The loop relies on rpvpDefault being one of the
            // pages; otherwise the count never drops to 1.
            while (rpvComponent.Pages.Count > 1)
            {
                foreach (RadPageViewPage rpvPage in rpvComponent.Pages)
                {
                    if (rpvPage != rpvpDefault)
                    {
                        rpvComponent.Pages.Remove(rpvPage);
                        break;
                    }
                }
            }
            rpvComponent.PageRemoving += rpvComponent_PageRemoving;

            if (LineItemBL.Components.Count > 0)
            {
                // Product ids are copied before any pages are added.
                ArrayList compIds = new ArrayList();
                foreach (BL.Common.Component comp in LineItemBL.Components)
                {
                    compIds.Add(comp.ProductId);
                }

                // A result of -1 means the line item has no component of that type. The valve's id
                // is also stored as the service conditions' valveModelID.
                int ValveComponentId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
                if (ValveComponentId != -1)
                {
                    LineItemBL.ServiceConditions.valveModelID = ValveComponentId;
                    AddComponentToPageView(ValveComponentId);
                }

                int ActuatorComponentId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator));
                if (ActuatorComponentId != -1)
                {
                    AddComponentToPageView(ActuatorComponentId);
                }

                // Adds the remaining components, skipping the valve and actuator that were already
                // added. For example, components [5, 3 (valve), 7 (actuator)] give
                // AddComponentToPageView calls for 3, 7, then 5.
                for (int i = 0; i < compIds.Count; i++)
                {
                    if (Convert.ToInt32(compIds[i]) != ValveComponentId && Convert.ToInt32(compIds[i]) != ActuatorComponentId)
                    {
                        AddComponentToPageView(Convert.ToInt32(compIds[i]));
                    }
                }

                // Every page gets a tooltip, including the default page.
                foreach (RadPageViewPage rpvPage in rpvComponent.Pages)
                {
                    rpvPage.Item.ButtonsPanel.CloseButton.ToolTipText = "Remove '" + rpvPage.Text + "'";
                }
            }

            rpvComponent.Refresh();
        }

        /// <summary>
        /// Fills the summary grid with four placeholder rows: valve type, valve series, actuator
        /// type and actuator series. Each has ID 0 and a translated prompt in VAL. RowFor is the
        /// key ReBindDefaultPageGrid switches on.
        /// </summary>
        private void BindDefaultPageGrid()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("ID", typeof(int)));
            dt.Columns.Add(new DataColumn("Type", typeof(string)));
            dt.Columns.Add(new DataColumn("Component", typeof(string)));
            dt.Columns.Add(new DataColumn("RowFor", typeof(string)));
            dt.Columns.Add(new DataColumn("VAL", typeof(string)));

            // ReBindDefaultPageGrid reaches the series rows through ComponentGridRow positions, so
            // the order of these rows matters.
            DataRow dr = dt.NewRow();
            dr["ID"] = 0;
            dr["Type"] = "Valve Type";            
            dr["Component"] = "Select Valve Type";
            dr["RowFor"] = "ValveType";
            dr["VAL"] = CommonShared.Translate("Select Valve Type");
            dt.Rows.Add(dr);

            DataRow dr1 = dt.NewRow();
            dr1["ID"] = 0;
            dr1["Type"] = "Valve Series";            
            dr1["Component"] = "Select Valve";
            dr1["RowFor"] = "Valve";
            dr1["VAL"] = CommonShared.Translate("Select Valve");
            dt.Rows.Add(dr1);

            DataRow dr2 = dt.NewRow();
            dr2["ID"] = 0;
            dr2["Type"] = "Actuator Type";            
            dr2["Component"] = "Select Actuator Type";
            dr2["RowFor"] = "ActuatorType";
            dr2["VAL"] = CommonShared.Translate("Select Actuator Type");
            dt.Rows.Add(dr2);

            DataRow dr3 = dt.NewRow();
            dr3["ID"] = 0;
            dr3["Type"] = "Actuator Series";            
            dr3["Component"] = "Select Actuator";
            dr3["RowFor"] = "Actuator";
            dr3["VAL"] = CommonShared.Translate("Select Actuator");
            dt.Rows.Add(dr3);

            CheckBox_ShowAllParts.DataSource = dt;
            CheckBox_ShowAllParts.MasterTemplate.Refresh();
        }

        /// <summary>
        /// Copies the grid's table, refreshes each row's ID and VAL from the dropdown named by
        /// RowFor, rebinds the grid without losing the current row, and locks the series cells when
        /// no series is selected.
        /// </summary>
        private void ReBindDefaultPageGrid()
        {
            try
            {
                // Works on a copy and assigns it back below. This requires the grid's DataSource
                // to be a DataTable, as BindDefaultPageGrid sets it.
                DataTable dt = ((DataTable)CheckBox_ShowAllParts.DataSource).Copy();
                for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
                {
                    // RowFor is upper-cased, so the match does not depend on letter case.
                    switch (dt.Rows[rowIndex]["RowFor"].ToString().ToUpper())
                    {
                        case "VALVETYPE":   //Valve Type Model Code
                            // A dropdown with nothing selected gives ID 0 and an empty VAL.
                            dt.Rows[rowIndex]["ID"] = (ddlCValveType.SelectedItem == null ? 0 : Convert.ToInt32(ddlCValveType.SelectedValue));
                            dt.Rows[rowIndex]["VAL"] = (ddlCValveType.SelectedItem == null ? string.Empty : ddlCValveType.SelectedItem.Text);
                            // Only the valve type row also writes its value back into LineItemBL.
                            LineItemBL.ValveType = (ddlCValveType.SelectedItem == null ? 0 : Convert.ToInt32(ddlCValveType.SelectedValue));
                            break;
                        case "VALVE":       //Valve Model Code
                            dt.Rows[rowIndex]["ID"] = (ddlCValveSeries.SelectedItem == null ? 0 : Convert.ToInt32(ddlCValveSeries.SelectedValue));
                            dt.Rows[rowIndex]["VAL"] = (ddlCValveSeries.SelectedItem == null ? string.Empty : ddlCValveSeries.SelectedItem.Text);
                            break;
                        case "ACTUATORTYPE":    //Actuator Type Model Code
                            dt.Rows[rowIndex]["ID"] = (ddlCActuatorType.SelectedItem == null ? 0 : Convert.ToInt32(ddlCActuatorType.SelectedValue));
                            dt.Rows[rowIndex]["VAL"] = (ddlCActuatorType.SelectedItem == null ? string.Empty : ddlCActuatorType.SelectedItem.Text);
                            break;
                        case "ACTUATOR":    //Actuator Model Code
                            dt.Rows[rowIndex]["ID"] = (ddlCActuatorSeries.SelectedItem == null ? 0 : Convert.ToInt32(ddlCActuatorSeries.SelectedValue));
                            dt.Rows[rowIndex]["VAL"] = (ddlCActuatorSeries.SelectedItem == null ? string.Empty : ddlCActuatorSeries.SelectedItem.Text);
                            break;
                        case "POSITIONER":  //Positioner Model Code
                            dt.Rows[rowIndex]["ID"] = (ddlCPositionerSeries.SelectedItem == null ? 0 : Convert.ToInt32(ddlCPositionerSeries.SelectedValue));
                            dt.Rows[rowIndex]["VAL"] = (ddlCPositionerSeries.SelectedItem == null ? string.Empty : ddlCPositionerSeries.SelectedItem.Text);
                            break;
                    }
                }
                // The current row index is saved because resetting the data source loses the
                // current row. It is restored by index after binding.
                int currRow = CheckBox_ShowAllParts.CurrentRow.Index;
                CheckBox_ShowAllParts.DataSource = null;
                CheckBox_ShowAllParts.DataSource = dt;
                this.CheckBox_ShowAllParts.CurrentRow = this.CheckBox_ShowAllParts.Rows[currRow];
                CheckBox_ShowAllParts.MasterTemplate.Refresh();
                // The valve series component cell is read-only while no valve series is selected.
                if (ddlCValveSeries.SelectedItem == null)
                {
                    CheckBox_ShowAllParts.Rows[Convert.ToInt32(ComponentGridRow.ValveSeries)].Cells["colComponent"].ReadOnly = true;
                }
                else
                {
                    CheckBox_ShowAllParts.Rows[Convert.ToInt32(ComponentGridRow.ValveSeries)].Cells["colComponent"].ReadOnly = false;
                }

                // The same rule applies to the actuator series row.
                if (ddlCActuatorSeries.SelectedItem == null)
                {
                    CheckBox_ShowAllParts.Rows[Convert.ToInt32(ComponentGridRow.ActuatorSeries)].Cells["colComponent"].ReadOnly = true;
                }
                else
                {
                    CheckBox_ShowAllParts.Rows[Convert.ToInt32(ComponentGridRow.ActuatorSeries)].Cells["colComponent"].ReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the valve type, actuator type, valve series, actuator series and positioner
        /// dropdowns and selects starting values that depend on FormMode. The three FormLoad flags
        /// stay true for the whole binding and are reset at the end.
        /// </summary>
        private void BindComponentPageDDL()
        {
            this.FormLoad_Valve = true;
            this.FormLoad_Actuator = true;
            this.FormLoad_Positioner = true;

            // All starting ids stay 0 unless the mode is Edit or Duplicate.
            int _ValveType = 0; //default if adding
            int _ActuatorType = 0; //default if adding
            int _ValveComponentId = 0; //default if adding
            int _ActuatorComponentId = 0; //default if adding
            int _PositionerComponentId = 0; //default if adding

            if (this.FormMode == CommonShared.FormMode.Edit)
            {
                // In Edit mode the valve id comes from CommonShared.Product.Valve, and its type is
                // that product's ParentProductId when the product master has the row.
                _ValveComponentId = Convert.ToInt32(CommonShared.Product.Valve);
                if (CommonShared.dtProductMaster.Select("ID=" + _ValveComponentId).Count() > 0)
                {
                    _ValveType = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + _ValveComponentId)[0]["ParentProductId"]);
                }
            }
            else if (this.FormMode == CommonShared.FormMode.Duplicate)          //Duplicate line item
            {
                // In Duplicate mode the ids come from the copied components, and a page is added
                // for each one found. A missing type leaves its id at -1.
                _ValveComponentId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
                if (_ValveComponentId != -1)
                {
                    LineItemBL.ServiceConditions.valveModelID = _ValveComponentId;
                    // The product master is indexed directly here, so the valve id must exist in
                    // it.
                    _ValveType = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + _ValveComponentId)[0]["ParentProductId"]);
                    AddComponentToPageView(_ValveComponentId);
                    this.FormLoad_Valve = true;
                }

                _ActuatorComponentId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator));
                if (_ActuatorComponentId != -1)
                {
                    _ActuatorType = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + _ActuatorComponentId)[0]["ParentProductId"]);
                    AddComponentToPageView(_ActuatorComponentId);
                    this.FormLoad_Actuator = true;
                }
                else
                {
                    // With no actuator, the actuator type is set to 1 while the actuator id stays
                    // -1.
                    _ActuatorType = 1;
                }

                _PositionerComponentId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Positioner));
                if (_PositionerComponentId != -1)
                {
                    AddComponentToPageView(_PositionerComponentId);
                    this.FormLoad_Positioner = true;
                }
            }

            // Replaces the form's ComponentBL with a fresh instance created in NA mode before it
            // is used for the lists.
            ComponentBL = new ComponentBL(CommonShared.FormMode.NA);
            ddlCValveType.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(CommonShared.ProductType.ValveType), false, "ValveType");
            // A valve type of 72887 is replaced by its own ParentProductID from the product
            // master, so the dropdown selects the parent one level up.
            if (_ValveType == 72887)
            {
                _ValveType = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + _ValveType)[0]["ParentProductID"]);
            }
            ddlCValveType.SelectedValue = _ValveType;

            ddlCActuatorType.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(CommonShared.ProductType.Actuator), false, "ActuatorType");
            ddlCActuatorType.SelectedValue = _ActuatorType;

            // The valve series list is built from the valve type just selected, so the type must
            // be set first. The actuator series below depends on the actuator type in the same
            // way.
            ddlCValveSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(ddlCValveType.SelectedValue), true, "Valve");
            ddlCValveSeries.SelectedValue = _ValveComponentId;

            ddlCActuatorSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(ddlCActuatorType.SelectedValue), true, "Actuator");
            ddlCActuatorSeries.SelectedValue = _ActuatorComponentId;

            ddlCPositionerSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(CommonShared.ProductType.Positioner), true, "Positioner");
            ddlCPositionerSeries.SelectedValue = _PositionerComponentId;
            this.FormLoad_Valve = false;
            this.FormLoad_Actuator = false;
            this.FormLoad_Positioner = false;
        }

        /// <summary>
        /// Adds a product to the line item unless LineItemBL is null, the id is 0 or the product is
        /// already there. On success it adds the page and refreshes costing and spares, and for
        /// valve-related changes it resets the service and recalculates.
        /// </summary>
        private void AddComponentToLineItem(int pProductID)
        {
            try
            {
                if (LineItemBL != null && pProductID != 0)
                {
                    bool IsComponentExist = false; /*Component already added in Line item or not variable*/
                    //chk whether curr component is alreay added in line item ot not
                    IsComponentExist = LineItemBL.Components.Any(compo => compo.ProductId == pProductID);
                    if (!IsComponentExist)
                    {
                        // The template add returns a status. Only Success and OneOptionRemain lead
                        // to any further work below.
                        CommonShared.ActionStatus _actionStatus = LineItemBL.Components.AddUsingTemplate(LineItemBL, pProductID);
                        switch (_actionStatus)
                        {
                            case CommonShared.ActionStatus.OneOptionRemain:
                                // The main form's DropDownClosing handler is detached while the
                                // modal message is up and attached again afterwards.
                                CommonAL.MainForm.radDropDownButtonElement1.DropDownClosing -= CommonAL.MainForm.radDropDownButtonElement1_DropDownClosing;
                                // The shared IsComponentShowMessageOneTime flag means the warning
                                // appears only while the flag is false, and showing it sets the
                                // flag.
                                if (!CommonShared.IsComponentShowMessageOneTime)
                                {
                                    RadMessageBox.Show(CommonShared.Translate("One or more attributes for a component being added, does not have any valid options due to existing component attribute selections."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                                    CommonShared.IsComponentShowMessageOneTime = true;
                                }
                                CommonAL.MainForm.radDropDownButtonElement1.DropDownClosing += CommonAL.MainForm.radDropDownButtonElement1_DropDownClosing;
                                break;
                            default:
                                break;
                        }
                        switch (_actionStatus)
                        {
                            case CommonShared.ActionStatus.Success:
                            case CommonShared.ActionStatus.OneOptionRemain:
                                AddComponentToPageView(pProductID);
                                UpdateComponentPageView(false, false);
                                BindCosting(false);
                                BindSparePart(false);

                                //For Adding Actuator....Start
                                if (rpvComponent.Pages.Count > 1)
                                {
                                    // The valve-dependent steps run only when there is more than
                                    // one page and the line item has a valve, since -1 and 0 fail
                                    // the check.
                                    int ValveId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
                                    if(ValveId > 0)
                                    {
                                        LineItemBL.ServiceConditions.valveModelID = ValveId;

                                        // avoidDefaultPreferenceSel stays true across the service
                                        // rebinding and recalculation, and is reset before leaving
                                        // this block.
                                        avoidDefaultPreferenceSel = true;

                                        ClearActuatorSpecValues();
                                        csDrpLIService.Spec = null;
                                        BindLIService();

                                        //Set Default Service to OPEN/CLOSE while Actuator is added to the valve
                                        if (pProductID == LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator)))
                                        {
                                            LineItemBL.SpecSet[CommonShared.Attributes.Service].ValueId = (int)CommonShared.AttributeValue.ServiceOpenClose;
                                        }

                                        // Whatever component was added, the service is set to
                                        // open/close whenever the line item has an actuator.
                                        int ActuatorId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator));
                                        if (ActuatorId != -1)
                                        {
                                            LineItemBL.SpecSet[CommonShared.Attributes.Service].ValueId = (int)CommonShared.AttributeValue.ServiceOpenClose;
                                        }

                                        // The calculate flag is set and the service condition
                                        // outputs are cleared before any new calculation.
                                        LineItemBL.IsCalculateClicked = true;
                                        rgvServiceConditions_ClearOutPuts();

                                        // Recalculation happens only when the product just added
                                        // is the valve.
                                        if (ValveId == pProductID)
                                        {
                                            // Calculate_ForAutoValveModel runs when the add came
                                            // from the calculate button and the trim is not
                                            // special. Otherwise the other components are cleared
                                            // and the item is recalculated.
                                            if(LineItemBL.IsCalledFromCalculateButton && !LineItemBL.IsSpecialTrim)
                                            {
                                                Calculate_ForAutoValveModel();
                                            }
                                            else
                                            {
                                                // Starts at index 1, which assumes the first page is
                                                // the default page. Each later page's Tag is used as
                                                // the product id to index Components.
                                                for (int i = 1; i < rpvComponent.Pages.Count; i++)
                                                {
                                                    LineItemBL.Components[Convert.ToInt32(rpvComponent.Pages[i].Tag)].Clear();
                                                }
                                                if(!LineItemBL.IsSpecialTrim)
                                                {
                                                    //Calculate for existing line item
                                                    Calculate();
                                                    // Actuator calculation follows only when the total
                                                    // torque box is neither empty nor "0".
                                                    if(radTxtTotTorqueWSF.Text != "0" && radTxtTotTorqueWSF.Text != "")
                                                    {
                                                        ActuatorCal();
                                                    }
                                                }
                                            }
                                        }

                                        avoidDefaultPreferenceSel = false;
                                    }                                     
                                }
                                //For Adding Actuator....End
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Removes a product from the line item and from the page view. It stores the event name on
        /// the page view, clears the spec grid and marks the item for recalculation with cleared
        /// outputs.
        /// </summary>
        public void RemoveComponentFromLineItem(int pProductID, string pEventName)
        {
            RadPageViewPage rpvPage;
            try
            {
                CommonAL.SetStatusText("Removing Component...");
                LineItemBL.IsAutoValveSeriesAdded = false;
                rpvComponent.Tag = pEventName;
                // The page is matched by its Tag. If no page matches, only the page removal is
                // skipped and the component is still removed from Components.
                rpvPage = rpvComponent.Pages.Where(pages => Convert.ToInt32(pages.Tag) == pProductID).FirstOrDefault();
                if (rpvPage != null)
                {
                    // PageRemoving is detached so removing the page here does not run the handler
                    // that user-initiated closes trigger.
                    rpvComponent.PageRemoving -= rpvComponent_PageRemoving;
                    rpvComponent.Pages.Remove(rpvPage);
                    rpvComponent.PageRemoving += rpvComponent_PageRemoving;
                }

                LineItemBL.Components.Remove(LineItemBL.Components[pProductID]);

                // Unbinding the spec grid leaves no rows for the removed component.
                rgvSpecSet.DataSource = null;
                CommonAL.SetStatusText("Component Removed");
                LineItemBL.IsCalculateClicked = true;
                rgvServiceConditions_ClearOutPuts();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion methods
    }
}
