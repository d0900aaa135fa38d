/*
 * Keeps the component tab pages and the valve, actuator and positioner dropdowns of the line item
 * form in step with LineItemBL.Components. When a type dropdown changes, its handler rebinds the
 * matching series list from ComponentBL.GetComponentChildrenList. When a series dropdown changes,
 * ReplaceComponent removes the line item's existing component of that product type and adds the
 * selected one. UpdateComponentPageView and ResetComponentPageDDLValue work the other way: they
 * read the current components and push their IDs back into the pages and dropdowns, and the reset
 * method detaches the change handlers while it assigns values. Most paths end in
 * ReBindDefaultPageGrid, whose grid editor reuses the dropdowns' data sources and disables items
 * found invalid for the parts in CheckBox_ShowAllParts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

using BL.CPQ;
using BL.Common;
using Shared;
using RuleEngine;
using AL.Common;
using System.Data.Common;


namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        /// <summary>
        /// Adds a component to page view.
        /// </summary>
        /// <param name="ProductID">The product ID.</param>
        private void AddComponentToPageView(int ProductID)
        {
            // Pages are keyed by the product ID held in Tag, so a product that already has a page
            // is skipped entirely. For example, calling this twice with the same ID adds one page
            // and loads its attributes once.
            if (!rpvComponent.Pages.Any(_pages => Convert.ToInt32(_pages.Tag) == ProductID))
            {
                RadPageViewPage componentPage = new RadPageViewPage();
                componentPage.Text = CommonShared.GetString(ProductID);
                componentPage.Tag = ProductID;
                rpvComponent.Pages.Add(componentPage);
                rpvComponent.Refresh();

                // Only when this product is the line item's current valve component is the shared
                // sizing attribute list emptied and reloaded, so attributes of an earlier valve do
                // not remain; the service dropdown is enabled only on this path.
                if (LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve)) == ProductID)
                {
                    if (CommonShared.SizingAttributeList != null && CommonShared.SizingAttributeList.Count > 0)
                        CommonShared.SizingAttributeList.Clear();
                    CommonBL.LoadSizingAttributes(ProductID);

                    csDrpLIService.Enabled = true;
                }
                // Same pattern for the actuator: the shared actuator attribute list is cleared
                // before LoadActuatorAttributes refills it for this product.
                if (LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator)) == ProductID)
                {
                    if (CommonShared.ActAttributeList != null && CommonShared.ActAttributeList.Count > 0)
                        CommonShared.ActAttributeList.Clear();
                    CommonBL.LoadActuatorAttributes(ProductID);
                }
                // Unlike the two cases above, certificates are matched by comparing ProductID
                // directly with the Certificate enum value instead of looking up the component of
                // that type.
                if (Convert.ToInt32(CommonShared.ProductType.Certificate) == ProductID)
                {
                    CommonBL.LoadCertificateAttributes(ProductID);
                }
            }
        }

        /// <summary>
        /// Updates the component page view.
        /// </summary>
        /// <param name="IsCallFromComponentChange">if set to <c>true</c> [is call from component change].</param>
        public void UpdateComponentPageView(bool IsCallFromComponentChange , bool IsAccFromTrimCVSelection )
        {
            try
            {
                RadPageViewPage _page = rpvComponent.SelectedPage;

                // BindComponents runs before the page scan below, so the scan sees the page
                // collection as it stands after binding.
                BindComponents();

                List<int> _MissingPages = new List<int>();
                // The loop starts at index 1, so the first page is never checked or removed; every
                // other page whose Tag product ID is no longer in LineItemBL.Components is
                // collected.
                for (int i = 1; i < rpvComponent.Pages.Count; i++)
                {
                    if (!LineItemBL.Components.Any(c => c.ProductId == Convert.ToInt32(rpvComponent.Pages[i].Tag)))
                        _MissingPages.Add(Convert.ToInt32(rpvComponent.Pages[i].Tag));
                }

                // Removal happens in a second loop over the collected IDs, so the Pages collection
                // is not changed while the first loop is still indexing it.
                foreach (int PageTag in _MissingPages)
                {
                    rpvComponent.Tag = "Don't ask confirmation.";
                    rpvComponent.Pages.Remove(rpvComponent.Pages.Where(_pages => Convert.ToInt32(_pages.Tag) == PageTag).FirstOrDefault());

                    // A return value of -1 means no valve component remains. Only then, and only
                    // when the call did not come from a component change, are the valve dropdowns
                    // reset to no series and type value 0.
                    if (LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve)) == -1 && !IsCallFromComponentChange)
                    {
                        ddlCValveSeries.SelectedIndex = -1;
                        ddlCValveType.SelectedValue = 0;
                    }

                    // Actuator counterpart of the valve reset: the series goes to the first item
                    // and the type to value 1.
                    if (LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator)) == -1 && !IsCallFromComponentChange)
                    {
                        ddlCActuatorSeries.SelectedIndex = 0;
                        ddlCActuatorType.SelectedValue = 1;
                    }
                }
                int intComponent_Valve = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
                if (intComponent_Valve != -1)
                {
                    // The service conditions' valve model ID follows the current valve component.
                    LineItemBL.ServiceConditions.valveModelID = intComponent_Valve;

                    // The valve type is the valve's ParentProductID row in dtProductMaster. The
                    // row must exist, because [0] on an empty Select result throws. The type is
                    // assigned only when it differs, since changing it runs
                    // ddlCValveType_SelectedValueChanged, which rebinds the series list.
                    if (Convert.ToInt32(ddlCValveType.SelectedValue) != Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + intComponent_Valve.ToString())[0]["ParentProductID"]))
                        ddlCValveType.SelectedValue = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + intComponent_Valve.ToString())[0]["ParentProductID"]);

                    // The series is set after the type because setting the type rebinds the series
                    // data source; the reverse order would lose the series selection.
                    if (Convert.ToInt32(ddlCValveSeries.SelectedValue) != intComponent_Valve)
                        ddlCValveSeries.SelectedValue = intComponent_Valve;
                    // The tab selection moves to the valve page only when the caller asks for it
                    // through IsAccFromTrimCVSelection.
                    if (IsAccFromTrimCVSelection)
                    {
                        this.rpvComponent.SelectedPage = this.rpvComponent.Pages.Where(_pages => Convert.ToInt32(_pages.Tag) == intComponent_Valve).FirstOrDefault();
                            
                    }
                }

                int intComponent_Act = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator));
                if (intComponent_Act != -1)
                {
                    // Same parent lookup and guarded assignment as for the valve; setting the
                    // actuator type rebinds the actuator series list.
                    if (Convert.ToInt32(ddlCActuatorType.SelectedValue) != Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + intComponent_Act.ToString())[0]["ParentProductID"]))
                        ddlCActuatorType.SelectedValue = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + intComponent_Act.ToString())[0]["ParentProductID"]);

                    if (Convert.ToInt32(ddlCActuatorSeries.SelectedValue) != intComponent_Act)
                        ddlCActuatorSeries.SelectedValue = intComponent_Act;

                    //Added this code for Quick Performance as the quick performance Solenoid do not have sizing and hide Calculation Tab
                    if (intComponent_Act == Convert.ToInt32(CommonShared.ActuatorType.JII_Solenoid_valve_Large_D_91004)
                        || intComponent_Act == Convert.ToInt32(CommonShared.ActuatorType.JIII_Solenoid_valve_Large_NAMUR_91003)
                        || intComponent_Act == Convert.ToInt32(CommonShared.ActuatorType.Solenoid_valve_NAMUR_D4401)
                        || intComponent_Act == Convert.ToInt32(CommonShared.ActuatorType.Solenoid_valve_Small_D_D4400)
                        || intComponent_Act == Convert.ToInt32(CommonShared.ActuatorType.EASYDRIVE_L))
                    {
                        if (intComponent_Act != Convert.ToInt32(CommonShared.ActuatorType.None))
                        {
                            // For the listed actuator IDs, the actuator selection and torque
                            // detail groups are hidden and the actuator values are cleared through
                            // ClearActValues.
                            radGrpActSelection.Visible = false;
                            radGrpActTorqDetails.Visible = false;
                            ClearActValues();
                        }
                    }
                    // ShowHideActuatorTab runs for every actuator component, whether or not it is
                    // in the list above.
                    ShowHideActuatorTab(intComponent_Act);
                }
                rpvComponent.Refresh();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Handles the input string.
        /// </summary>
        /// <param name="Val">The val.</param>
        /// <returns></returns>
        public double HandleInpuString(string Val)
        {
            try
            {
                return Convert.ToDouble(Val);
            }
            catch (Exception)
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Handles the SelectedValueChanged event of the ddlCValveType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ddlCValveType_SelectedValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // FormLoad_Valve suppresses the series rebinding while the form is loading, but the
            // default grid is still rebound below.
            if (!FormLoad_Valve)
            {
                // The series index handler is detached while the list is cleared and given its new
                // data source, so these transient selections do not call ReplaceComponent; it is
                // attached again right after.
                ddlCValveSeries.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCValveSeries_SelectedValueChanged);
                ddlCValveSeries.SelectedIndex = -1;
                ddlCValveSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(ddlCValveType.SelectedValue), true, CommonShared.ComponentCategory.Valve.ToString());
                ddlCValveSeries.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlCValveSeries_SelectedValueChanged);

                // When the chosen type has no series, the series handler is run directly with an
                // empty list, so ReplaceComponent takes its no-selection branch and removes the
                // line item's current valve; the selection is then cleared again.
                if (((DataTable)ddlCValveSeries.DataSource).Rows.Count == 0)
                {
                    ddlCValveSeries_SelectedValueChanged(ddlCValveSeries, null);
                    ddlCValveSeries.SelectedIndex = -1;
                }
            }

            ReBindDefaultPageGrid();
            Cursor.Current = Cursors.Default;
        }
              

        /// <summary>
        /// Blanks the actuator sizing outputs: spec values, required torque with safety factor,
        /// available torque and safety factors for the four RP fields. It also resets the
        /// supply-change and actuator-calculation flags and puts the Cross image on the actuator
        /// page. ddlCValveSeries_SelectedValueChanged calls it after each valve replacement.
        /// </summary>
        public void ClearActuatorSpecValues()
        {
            radTxtActTorque.Text = "";
            radTxtActSize.Text = "";
            radTxtTotTorqueWSF.Text = "";
            radtxtActModel.Text = "";
            radtxtAirEnd.Text = "";
            radtxtSpringEnd.Text = "";
            radTxtActTorq0degree.Text = "";
            radTxtActTorq90degree.Text = "";
            radTxtSRStrok0Deg.Text = "";
            radTxtSRStrok90Deg.Text = "";
            radTxtSRType.Text = "";

            txtRPBTOReqTorqueWithSF.Text = "";
            txtRPETOReqTorqueWithSF.Text = "";
            txtRPBTCReqTorqueWithSF.Text = "";
            txtRPETCReqTorqueWithSF.Text = "";

            txtRPBTOAvailActTorque.Text = "";
            txtRPETOAvailActTorque.Text = "";
            txtRPBTCAvailActTorque.Text = "";
            txtRPETCAvailActTorque.Text = "";

            txtRPBTOSafetyFactor.Text = "";
            txtRPETOSafetyFactor.Text = "";
            txtRPBTCSafetyFactor.Text = "";
            txtRPETCSafetyFactor.Text = "";
            LineItemBL.SupplyValueChange = false;
            LineItemBL.IsActCalcClicked = false;
            rpvpActuator.Image = AL.Properties.Resources.Cross;
        }
        /// <summary>
        /// Handles the SelectedValueChanged event of the ddlCValveSeries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ddlCValveSeries_SelectedValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Unless the special trim flag is set, a series change turns custom trim off, and the
            // CommonShared and LineItemBL copies of the flag are kept equal.
            if (LineItemBL.IsSpecialTrim == false)
            {
                CommonShared.IsCustomTrim  =  LineItemBL.IsCustomTrim = false;
            }
            // A non-null Tag on the dropdown, like FormLoad_Valve, stops the replacement; only
            // with a null Tag outside form load is the valve replaced and the actuator results
            // cleared.
            if (!FormLoad_Valve && ddlCValveSeries.Tag == null)
            {
                ReplaceComponent(ddlCValveSeries, CommonShared.ProductType.Valve);
                ClearActuatorSpecValues();
            }            
            ReBindDefaultPageGrid();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handles the SelectedValueChanged event of the ddlCActuatorType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ddlCActuatorType_SelectedValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!FormLoad_Actuator)
            {
                // Only clearing the index is done with the index handler detached; the data source
                // assignment that follows runs with it attached.
                ddlCActuatorSeries.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlCActuatorSeries_SelectedIndexChanged);
                ddlCActuatorSeries.SelectedIndex = -1;
                ddlCActuatorSeries.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlCActuatorSeries_SelectedIndexChanged);

                ddlCActuatorSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(ddlCActuatorType.SelectedValue), true, CommonShared.ComponentCategory.Actuator.ToString());

                // Collects the distinct part IDs from the CheckBox_ShowAllParts table, excluding
                // -1 and 0. For each part, GetInvalidProductValidationfromTable returns the
                // product IDs it rules out, and matching actuator series items are shown red and
                // disabled. For example, if one part returns IDs 12 and 14, those two items become
                // unselectable.
                List<int> _RemovedDataRows = ((DataTable)CheckBox_ShowAllParts.DataSource).Select("ID not in (-1,0)").AsEnumerable().Select(dr => dr.Field<int>("ID")).Distinct().ToList();
                List<int> _InvalidRows = null;
                int id;
                foreach (int r in _RemovedDataRows)
                {
                    try
                    {
                        _InvalidRows = CommonBL.GetInvalidProductValidationfromTable(r);
                        foreach (RadListDataItem i in ddlCActuatorSeries.Items)
                        {
                            id = Convert.ToInt32(((DataRowView)i.DataBoundItem)["ID"]);
                            if (_InvalidRows.Contains(id))
                            {
                                i.ForeColor = Color.Red;
                                i.Enabled = false;
                            }
                        }
                    }
                    catch (Exception ex) { throw; }
                }
                // The first enabled item becomes the selection, which goes through the series
                // handler and ReplaceComponent, so picking a type also picks its first compatible
                // series. If every item is disabled, no selection is made here.
                foreach(RadListDataItem i in ddlCActuatorSeries.Items)
                {
                    if(i.Enabled)
                    {
                        ddlCActuatorSeries.SelectedValue = Convert.ToInt32(((DataRowView)i.DataBoundItem)["ID"]);
                        break;
                    }
                }
                // As with valves, an empty series list runs the series handler directly so the
                // current actuator is removed.
                if (((DataTable)ddlCActuatorSeries.DataSource).Rows.Count == 0)
                {
                    ddlCActuatorSeries_SelectedValueChanged(ddlCActuatorSeries, null);
                    ddlCActuatorSeries.SelectedIndex = -1;
                }

                // Outside ISLoad, a type change sets IsCalculateClicked and clears the
                // service-condition outputs.
                if (!ISLoad)
                {
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                }
            }
            ReBindDefaultPageGrid();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handles the SelectedValueChanged event of the ddlCActuatorSeries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ddlCActuatorSeries_SelectedValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!FormLoad_Actuator && ddlCActuatorSeries.Tag == null)
            {
                // The air supply range and equivalent supply are blanked before the actuator is
                // replaced, so they do not carry over to the new actuator.
                txtAvailableAirSupplyMin.Text = "";
                txtAvailableAirSupplyMax.Text = "";
                radTxtEquiAirSupply.Text = "";
                ReplaceComponent(ddlCActuatorSeries, CommonShared.ProductType.Actuator);
            }

            ReBindDefaultPageGrid();
            Cursor.Current = Cursors.Default;
        }

        //to manage positioner dropdown onchage event
        private void ddlCPositionerSeries_SelectedValueChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The positioner uses the same form-load and Tag guards as the valve and actuator
            // series.
            if (!FormLoad_Positioner && ddlCPositionerSeries.Tag == null)
            {
                int _SelectedValue = 0;
               
                // Unlike ReplaceComponent, a null selection does nothing here, so clearing the
                // dropdown does not remove the existing positioner.
                if (ddlCPositionerSeries.SelectedValue != null)
                {
                    _SelectedValue = Convert.ToInt32(ddlCPositionerSeries.SelectedValue);
                    foreach (BL.Common.Component c in LineItemBL.Components)
                    {
                        // Only the first positioner component that differs from the new selection
                        // is removed; the loop stops right after the removal.
                        if (c.ProductId != _SelectedValue && c.ProductId == LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Positioner)))
                        {
                            RemoveComponentFromLineItem(c.ProductId, ddlCPositionerSeries.Name + "_SelectedValueChanged");

                            break;
                        }
                    }
                    CommonAL.SetStatusText("Adding Component...");
                    AddComponentToLineItem(_SelectedValue);

                    RebindLineItemActivities();
                    CommonAL.SetStatusText("Component Added");
                }
            }
            
            ReBindDefaultPageGrid();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Replaces the component.
        /// </summary>
        /// <param name="pRadDropDownList">The p rad drop down list.</param>
        /// <param name="pParentProduct">The p parent product.</param>
        private void ReplaceComponent(RadDropDownList pRadDropDownList, CommonShared.ProductType pParentProduct)
        {
            // Swaps the line item's component of type pParentProduct for the dropdown's selection.
            // With no selection it only removes the existing component of that type.
            int _SelectedValue = 0;
            if (pRadDropDownList.SelectedValue != null)
            {
                _SelectedValue = Convert.ToInt32(pRadDropDownList.SelectedValue);
                foreach (BL.Common.Component c in LineItemBL.Components)
                {
                    // Matches the existing component of the same product type that differs from
                    // the selection. If the current component is already the selected one, nothing
                    // is removed, but the selection is still added below.
                    if (c.ProductId != _SelectedValue && c.ProductId == LineItemBL.GetComponentIdOfCompType((int)pParentProduct))
                    {
                        int _ParentID = c.ProductId;
                        // Choosing EASYDRIVE_L while the line item has components whose parent is
                        // FreePowers shows an OK-only notice. When it returns OK, each of those
                        // components is removed before the old actuator.
                        if (_SelectedValue == Convert.ToInt32(CommonShared.ActuatorType.EASYDRIVE_L))
                        {
                            bool _IsHaveCont = LineItemBL.Components.Any(Q => Q.ParentProductID == (int)CommonShared.LineItemAccessories.FreePowers);
                            if (_IsHaveCont)
                            {
                                if (RadMessageBox.Show(CommonShared.Translate("All selected accessories will be removed ?"), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info) == System.Windows.Forms.DialogResult.OK)
                                {
                                    // The IDs are copied into a list first, so the removal loop
                                    // does not enumerate the Components query while it removes
                                    // components.
                                    List<int> _IDs = LineItemBL.Components.Where(R => R.ParentProductID == (int)CommonShared.LineItemAccessories.FreePowers).Select(compo => compo.ProductId).ToList();

                                    foreach (int _ID in _IDs)
                                    {
                                        RemoveComponentFromLineItem(_ID, String.Empty);
                                    }
                                }
                            }
                        }
                        // The handler name is passed as the caller string of the removal; the loop
                        // breaks right after, so at most one component of this type is replaced.
                        RemoveComponentFromLineItem(_ParentID, pRadDropDownList.Name + "_SelectedValueChanged");
                        break;
                    }
                }
                // The drawing is cleared and the drawing page rebuilt before the new component is
                // added.
                pictureBoxDrawing.Image = null;

                // Drawing and red mouse rollover
                rpvpDrawingImage(true);

                CommonAL.SetStatusText("Adding Component...");
                AddComponentToLineItem(_SelectedValue);

                RebindLineItemActivities();
                CommonAL.SetStatusText("Component Added");
            }
            else
            {
                // With no selection, the component of that type is removed if one exists; -1 means
                // there is none, and then nothing happens.
                _SelectedValue = LineItemBL.GetComponentIdOfCompType((int)pParentProduct);
                if (_SelectedValue != -1)
                {
                    RemoveComponentFromLineItem(_SelectedValue, pRadDropDownList.Name + "_SelectedValueChanged");
                    RebindLineItemActivities();
                    CommonAL.SetStatusText("Component Removed");
                }
            }
        }

        /// <summary>
        /// Rebinds the line item activities.
        /// </summary>
        private void RebindLineItemActivities()
        {
            // Refreshes only the costing page, through rpvpCostingImage(true).
            this.rpvpCostingImage(true);
        }

        /// <summary>
        /// Resets the component page DDL value.
        /// </summary>
        public void ResetComponentPageDDLValue()
        {
            // Both valve handlers are detached for the whole valve block, so the assignments below
            // do not replace components; they are attached again once the values are set.
            ddlCValveSeries.SelectedValueChanged -= new EventHandler(ddlCValveSeries_SelectedValueChanged);
            ddlCValveType.SelectedValueChanged -= new EventHandler(ddlCValveType_SelectedValueChanged);
            int _ValveID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Valve));
            int _ValveTypeID = 0;
            // With no valve, valveModelID is set to -1, the type goes to 0 and the series list is
            // rebound for type 0.
            if (_ValveID == -1)
            {
                LineItemBL.ServiceConditions.valveModelID = _ValveID;
                ddlCValveSeries.SelectedIndex = -1;
                ddlCValveType.SelectedValue = 0;
                ddlCValveSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(ddlCValveType.SelectedValue), true, CommonShared.ComponentCategory.Valve.ToString());
            }
            else
            {
                _ValveTypeID = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + _ValveID.ToString())[0]["ParentProductID"]);

                // When the valve's parent is the TRIM grade, the valve sits under a trim entry, so
                // the type is taken one level higher: the parent of that TRIM row.
                if (Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + _ValveID.ToString())[0]["ParentProductID"]) == (int)CommonShared.ProductGradeType.TRIM)
                {
                    ddlCValveType.SelectedValue = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + _ValveTypeID.ToString())[0]["ParentProductID"]);
                }
                else
                {
                    ddlCValveType.SelectedValue = _ValveTypeID;
                }

                // The series list is rebound for the chosen type before the valve ID is selected,
                // so the ID can be found in the new list.
                ddlCValveSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(ddlCValveType.SelectedValue), true, CommonShared.ComponentCategory.Valve.ToString());
                ddlCValveSeries.SelectedValue = _ValveID;
            }
            // An empty series list is left with no selection.
            if (((DataTable)ddlCValveSeries.DataSource).Rows.Count == 0)
            {
                ddlCValveSeries.SelectedIndex = -1;
            }
            ddlCValveSeries.SelectedValueChanged += new EventHandler(ddlCValveSeries_SelectedValueChanged);
            ddlCValveType.SelectedValueChanged += new EventHandler(ddlCValveType_SelectedValueChanged);

            ddlCActuatorType.SelectedValueChanged -= new EventHandler(ddlCActuatorType_SelectedValueChanged);
            ddlCActuatorSeries.SelectedValueChanged -= new EventHandler(ddlCActuatorSeries_SelectedValueChanged);
            int _ActuatorID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Actuator));                                                
            int _ActuatorTypeID = 0;
            // With no actuator, the type goes to 1 and the series list is rebound for that type.
            if (_ActuatorID == -1)
            {
                ddlCActuatorSeries.SelectedIndex = -1;
                ddlCActuatorType.SelectedValue = 1;
                ddlCActuatorSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(ddlCActuatorType.SelectedValue), true, CommonShared.ComponentCategory.Actuator.ToString());
            }
            else
            {
                ddlCActuatorType.SelectedValue = Convert.ToInt32(CommonShared.dtProductMaster.Select("ID=" + _ActuatorID.ToString())[0]["ParentProductID"]);
                // Along with SelectedValueChanged, the index handler is also detached while the
                // actuator series is rebound and selected.
                ddlCActuatorSeries.SelectedIndexChanged -= new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlCActuatorSeries_SelectedIndexChanged);
                ddlCActuatorSeries.DataSource = ComponentBL.GetComponentChildrenList(Convert.ToInt32(ddlCActuatorType.SelectedValue), true, CommonShared.ComponentCategory.Actuator.ToString());
                ddlCActuatorSeries.SelectedValue = _ActuatorID;
                ddlCActuatorSeries.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(ddlCActuatorSeries_SelectedIndexChanged);
            }
            if (((DataTable)ddlCActuatorSeries.DataSource).Rows.Count == 0)
            {
                ddlCActuatorSeries.SelectedIndex = -1;
            }
            ddlCActuatorType.SelectedValueChanged += new EventHandler(ddlCActuatorType_SelectedValueChanged);
            ddlCActuatorSeries.SelectedValueChanged += new EventHandler(ddlCActuatorSeries_SelectedValueChanged);

            //to reset positioner value
            ddlCPositionerSeries.SelectedValueChanged -= new EventHandler(ddlCPositionerSeries_SelectedValueChanged);
            // The positioner dropdown shows 0 when the line item has no positioner; otherwise it
            // shows the positioner's ID, with its handler detached.
            int _PositionerID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.Positioner));
            if (_PositionerID == -1)
            {
                ddlCPositionerSeries.SelectedValue = 0;
            }
            else
            {
                ddlCPositionerSeries.SelectedValue = _PositionerID;
            }
            ddlCPositionerSeries.SelectedValueChanged += new EventHandler(ddlCPositionerSeries_SelectedValueChanged);

            // The default grid is rebuilt once, after all three dropdown groups are set.
            ReBindDefaultPageGrid();
        }

        /// <summary>
        /// Handles the CellClick event of the rgvDefaultComponents control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewCellEventArgs"/> instance containing the event data.</param>
        private void rgvDefaultComponents_CellClick(object sender, GridViewCellEventArgs e)
        {
            // Pressing F2 through SendKeys opens the cell editor, so a single click on the
            // component column starts editing; the column name is compared case-insensitively.
            if (e.Column.Name.ToUpper() == "colComponent".ToUpper())
            {
                SendKeys.Send("{F2}");
            }
        }

        /// <summary>
        /// Handles the CellEditorInitialized event of the rgvDefaultComponents control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewCellEventArgs"/> instance containing the event data.</param>
        private void rgvDefaultComponents_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.Name.ToUpper() == "colComponent".ToUpper())
            {
                // The active editor is expected to be a dropdown editor; if it is not, the cast
                // gives null and the next line throws.
                RadDropDownListEditor _editor = ((GridViewEditManager)sender).ActiveEditor as RadDropDownListEditor;
                RadDropDownListEditorElement _EditorElement = (RadDropDownListEditorElement)_editor.EditorElement;

                List<int> _RemovedDataRows = ((DataTable)CheckBox_ShowAllParts.DataSource).Select("ID not in (-1,0)").AsEnumerable().Select(dr => dr.Field<int>("ID")).Distinct().ToList();

                // The editor borrows the data source of the dropdown that matches the row's
                // colRowFor value, so the grid offers the same choices as the form dropdowns.
                // Other row kinds keep their existing data source.
                if (Convert.ToString(e.Row.Cells["colRowFor"].Value) == CommonShared.ProductType.ValveType.ToString())
                {
                    _EditorElement.DataSource = (DataTable)ddlCValveType.DataSource;
                }
                else if (Convert.ToString(e.Row.Cells["colRowFor"].Value) == CommonShared.ProductType.Valve.ToString())
                {
                    _EditorElement.DataSource = (DataTable)ddlCValveSeries.DataSource;
                }
                else if (Convert.ToString(e.Row.Cells["colRowFor"].Value) == CommonShared.ProductType.ActuatorType.ToString())
                {
                    _EditorElement.DataSource = (DataTable)ddlCActuatorType.DataSource;
                }
                else if (Convert.ToString(e.Row.Cells["colRowFor"].Value) == CommonShared.ProductType.Actuator.ToString())
                {
                    _EditorElement.DataSource = (DataTable)ddlCActuatorSeries.DataSource;
                }
                else if (Convert.ToString(e.Row.Cells["colRowFor"].Value) == CommonShared.ProductType.Positioner.ToString())
                {
                    _EditorElement.DataSource = (DataTable)ddlCPositionerSeries.DataSource;
                }

                List<int> _Types = new List<int>();

                foreach (int i in _RemovedDataRows)
                {
                    _Types.Add(i);
                }

                // Besides the ShowAllParts IDs, every line item component whose ID is defined in
                // the Accessories enum also filters the options.
                foreach (BL.Common.Component c in LineItemBL.Components)
                {
                    if (Enum.IsDefined(typeof(CommonShared.Accessories), c.ProductId))
                    {
                        _Types.Add(c.ProductId);
                    }
                }

                List<int> _InvalidRows = null;                
                int id;
                // Each ID's invalid product list disables matching editor items and colors them
                // red; an ID listed twice is simply checked twice.
                foreach (int r in _Types)
                {
                    try
                    {
                        _InvalidRows = CommonBL.GetInvalidProductValidationfromTable(r);
                        foreach (RadListDataItem i in _EditorElement.Items)
                        {
                            id = Convert.ToInt32(((DataRowView)i.DataBoundItem)["ID"]);
                            if (_InvalidRows.Contains(id))
                            {
                                i.ForeColor = Color.Red;
                                i.Enabled = false;
                            }
                        }
                    }
                    catch (Exception ex) { throw; }                    
                }

                // F4 drops the list open as soon as the editor is ready.
                SendKeys.Send("{F4}");
            }
        }

        /// <summary>
        /// Handles the DataBindingComplete event of the rgvSpecSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewBindingCompleteEventArgs"/> instance containing the event data.</param>
        private void rgvSpecSet_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {           
            // Only specs marked IsUIAttribute stay visible; each row's bound item must be a Spec,
            // or the cast throws.
            foreach (GridViewRowInfo r in rgvSpecSet.Rows)
            {
                if(((Spec)(r.DataBoundItem)).IsUIAttribute)
                {
                    r.IsVisible = true;
                }
                else
                {
                    r.IsVisible = false;
                }
            }
            CheckValidSpecoptions();
        }

        /// <summary>
        /// Checks the valid specoptions.
        /// </summary>
        public void CheckValidSpecoptions()
        {
            // The check runs only when the active profile has ShowValidSpecvalues set.
            if (CommonBL.ActiveProfile.ShowValidSpecvalues)
            {
                bool _InvalidCase = false;
                foreach (BL.Common.Component c in LineItemBL.Components)
                {
                    // Only the component of the selected page is tested, through
                    // IsProductCompatible called with itself. A single message is shown however
                    // many components fail.
                    if (Convert.ToInt32(rpvComponent.SelectedPage.Tag) == c.ProductId && c.IsProductCompatible(c) == false)
                    {
                        _InvalidCase = true;
                    }
                }
                if (_InvalidCase)
                {
                    RadMessageBox.Show(CommonShared.Translate("One or more attributes for a component being added, does not have any valid options due to existing component attribute selections."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
            }
        }
    }
}
