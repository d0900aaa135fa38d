/*
 * Drives the component tab strip of the line-item form. Switching tabs binds the spec grid to the
 * selected component's spec set, and valve and actuator tabs are grouped. The new-page request
 * opens the modal component dialog and then reconciles the form with whatever the dialog changed.
 * Closing a tab asks for confirmation and may also remove dependent accessories or an SRV
 * actuator. The removal then drops the component from LineItemBL.Components, keyed by the page
 * Tag, and resets pricing, trim, flow-curve and sizing output state. The page view's Tag serves as
 * a one-shot flag, set by a right-click, that cancels the next removal.
 */
#region UsingStatements

using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

using BL;
using BL.CPQ;
using DL.CPQ;
using Shared;
using DL;
using System.Text;
using BL.Common;

#endregion UsingStatements

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Represents a UI control for Add Item Form with certain functions.
    /// </summary>
    public partial class Lineitems : AL.Common.MDIChild
    {

        #region RadmenuPageComponent_SelectedPageChanged
        /// <summary>
        /// This event "rgvSpecSet.DataSourceNeeded" event occurs for the every Tab in the rpvComponent(Component) page view
        /// Instead doing loop downwards in the rpVComponent for each rgvSpecSet.DataSource bind, move the DataSource load event to this place.
        /// This will load the rgvSpecSet.DataSource when the Tab is changed for each tab
        /// </summary>
        private void rpvComponent_SelectedPageChanged(object sender, EventArgs e)
        {
            bool blIsPriceBriefGridVisible = false;
            // Unbinding first means the spec grid stays empty whenever none of the later checks
            // rebinds it, for example when the tab text matches no component name.
            rgvSpecSet.DataSource = null;

            // For the default page return 
            if (rpvComponent.SelectedPage == rpvpDefault)
            {
                // The default tab shows the parts checkbox grid in place of the spec and pricing
                // views. The method returns early because this page has no component to look up.
                CheckBox_ShowAllParts.Dock = DockStyle.Fill;
                CheckBox_ShowAllParts.Visible = true;
                rgvSpecSet.Visible = false;
                rgvPricing.Visible = false;
                rgbPricing.Visible = false;
                return;
            }

            blIsPriceBriefGridVisible = false;
            // The grid is bound only when some component's ComponentName equals the tab's text
            // exactly. Otherwise the tab is shown with an empty spec grid.
            blIsPriceBriefGridVisible = LineItemBL.Components.Any(compo => compo.ComponentName == rpvComponent.SelectedPage.Text);

            if (rpvComponent.Pages.Count > 1)
            {
                if (blIsPriceBriefGridVisible && 
                    rpvComponent.SelectedPage != rpvpDefault &&
                    LineItemBL.Components.Count > 0)
                {
                    // The page Tag is the key into LineItemBL.Components. The same number is
                    // passed as the product ID when the tab is removed.
                    rgvSpecSet.DataSource = LineItemBL.Components[Convert.ToInt32(rpvComponent.SelectedPage.Tag)].ComponentSpecSet;

                    // Despite the "count" names, these hold whatever GetComponentIdOfCompType
                    // returns for the valve and actuator types. They are compared with the page
                    // Tag, so only those two tabs get grouping.
                    int countForCompTypeValve = LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.VALVES);
                    int countForCompTypeActuator = LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.ACTUATOR);

                    // Groups left over from a previously shown tab are cleared so that other
                    // component tabs appear ungrouped.
                    if (rgvSpecSet.GroupDescriptors.Count > 0)
                    {
                        rgvSpecSet.GroupDescriptors.Clear();
                    }

                    if (Convert.ToInt32(rpvComponent.SelectedPage.Tag) == countForCompTypeValve ||
                        Convert.ToInt32(rpvComponent.SelectedPage.Tag) == countForCompTypeActuator)
                    {
                        // Valve and actuator specs are grouped on GroupNameID, ordered by
                        // GroupComparer and shaped by the custom grouping and group summary
                        // handlers attached here.
                        rgvSpecSet.MasterTemplate.GroupComparer = new GroupComparer();
                        GroupDescriptor group = new GroupDescriptor("GroupNameID");
                        this.rgvSpecSet.CustomGrouping += new GridViewCustomGroupingEventHandler(rgvSpecSet_CustomGrouping);
                        rgvSpecSet.GroupDescriptors.Add(group);

                        this.rgvSpecSet.GroupSummaryEvaluate += new GroupSummaryEvaluateEventHandler(rgvSpecSet_GroupSummaryEvaluate);


                        // Hide PriceBrief Grouping Column ("GroupNameID") 
                        rgvSpecSet.Columns["GroupNameID"].IsVisible = false;

                        //Expand the first group
                        if (rgvSpecSet.Groups.Count > 0)
                        {
                            rgvSpecSet.Groups[0].Expand();
                        }
                    }
                }
            }

            // Every non-default tab ends here, even when nothing was bound. The spec grid takes
            // the place of the parts checkbox grid, and the pricing grid and group stay hidden.
            CheckBox_ShowAllParts.Visible = false;
            rgvSpecSet.Dock = DockStyle.Fill;
            rgvSpecSet.Visible = true;

            rgvPricing.Visible = false;
            rgbPricing.Visible = false;
        }
        #endregion

        private void rpvComponent_NewPageRequested(object sender, EventArgs e)
        {
            // The status text stays "Adding Components..." for the whole modal dialog and the
            // follow-up rebinding in ShowComponentAddScreen. It turns to "Ready" only after both
            // are done.
            CommonAL.SetStatusText("Adding Components...");
            ShowComponentAddScreen();
            CommonAL.SetStatusText("Ready");
        }

        /// <summary>
        /// this event will fire before the component tab in Line table has been deleted
        /// if user is deleting the component, the page will be removed from 
        /// LineItemBL.Components 
        /// 
        /// Since the SpecSet and the component page are bound this will also remove the Component Value 
        ///  
        /// </summary>
        public void rpvComponent_PageRemoving(object sender, RadPageViewCancelEventArgs e)
        {
            // A non-null Tag is set only by the right-click handlers below. In that case the
            // removal is cancelled and the flag cleared at the final else, so the next close
            // request is handled normally.
            if (rpvComponent.Tag == null)
            {
                // The default page can never be closed; the matching else cancels the request.
                if (e.Page != rpvpDefault)
                {
                    // When the active profile does not ask for confirmation, the final else
                    // removes the component directly. That path clears the sizing outputs but
                    // leaves both flow coefficients and the drawing image as they are.
                    if (BL.CPQ.CommonBL.ActiveProfile.ConfirmOnDeletion)
                    {
                        // The label is taken from the shared RadMessageBox instance by its control
                        // name. Mnemonics are turned off so an '&' in a component name is shown
                        // literally. Its Text is reused below to build the generic question.
                        RadLabel lblRemovableComponent = RadMessageBox.Instance.Controls["radlabel1"] as RadLabel;
                        lblRemovableComponent.UseMnemonic = false; // To avoid '&' sign in the Component Name.
                        lblRemovableComponent.Text = e.Page.Text;

                        // Closing the pneumatic single-effect actuator checks for two accessories
                        // in order. With both Airset and Tubing & Fittings present, one combined
                        // question is asked. With only Airset, or only tubing, a single question
                        // covers it, and with neither the generic question follows. In these
                        // questions Yes removes the actuator and the named accessories, No removes
                        // only the actuator, and Cancel keeps everything.
                        if (Convert.ToInt32(e.Page.Tag) == Convert.ToInt32(CommonShared.ActuatorType.PNEUMATIC_SINGLE_EFFECT))
                        {
                            DialogResult dlgResult;
                            if (LineItemBL.Components.Any(compo => compo.ProductId == Convert.ToInt32(CommonShared.Accessories.Airset)))
                            {
                                if (LineItemBL.Components.Any(compo => compo.ProductId == Convert.ToInt32(CommonShared.Accessories.TubingAndFitting)))
                                {
                                    dlgResult = RadMessageBox.Show(CommonShared.Translate("You are removing Pneumatic Single Effect: Do you want to remove Airset and Tubing & Fittings too ?"), CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                                    if (dlgResult == DialogResult.Yes)
                                    {
                                        // Removal is done by product ID with an empty pCallFrom,
                                        // so BindComponents is skipped. Because e.Cancel stays
                                        // false, the page view then removes the tab itself after
                                        // this handler returns.
                                        rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                        // Marking the line as calculated and zeroing both flow
                                        // coefficients, then clearing the service-condition
                                        // outputs and the drawing picture, discards sizing results
                                        // tied to the old component set. Every confirmed removal
                                        // below repeats this same block.
                                        LineItemBL.IsCalculateClicked = true;
                                        LineItemBL.LineNum_FlowCoefficient = 0;

                                        LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                        rgvServiceConditions_ClearOutPuts();
                                        pictureBoxDrawing.Image = null;
                                        rpvpDrawingImage(true);

                                        // The accessories are removed only after the actuator,
                                        // each through RemoveComponentFromLineItem with its
                                        // accessory product ID.
                                        RemoveComponentFromLineItem(Convert.ToInt32(CommonShared.Accessories.Airset), string.Empty);
                                        RemoveComponentFromLineItem(Convert.ToInt32(CommonShared.Accessories.TubingAndFitting), string.Empty);
                                        return;
                                    }
                                    else if (dlgResult == DialogResult.No)
                                    {
                                        rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                        LineItemBL.IsCalculateClicked = true;
                                        LineItemBL.LineNum_FlowCoefficient = 0;

                                        LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                        rgvServiceConditions_ClearOutPuts();
                                        pictureBoxDrawing.Image = null;
                                        rpvpDrawingImage(true);
                                        return;
                                    }
                                    else
                                    {
                                        // Cancel, or closing the dialog, keeps the tab and every
                                        // component.
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                            }
                            // Showing Airset message
                            if (LineItemBL.Components.Any(compo => compo.ProductId == Convert.ToInt32(CommonShared.Accessories.Airset)))
                            {
                                // When Airset is present at this point, Tubing & Fittings is
                                // absent, because the case with both accessories returned above.
                                dlgResult = RadMessageBox.Show(CommonShared.Translate("You are removing Pneumatic Single Effect: Do you want to remove Airset too?"), CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                                if (dlgResult == DialogResult.Yes)
                                {
                                    rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                    LineItemBL.IsCalculateClicked = true;
                                    LineItemBL.LineNum_FlowCoefficient = 0;

                                    LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                    rgvServiceConditions_ClearOutPuts();
                                    pictureBoxDrawing.Image = null;
                                    rpvpDrawingImage(true);

                                    RemoveComponentFromLineItem(Convert.ToInt32(CommonShared.Accessories.Airset), string.Empty);
                                    return;
                                }
                                else if (dlgResult == DialogResult.No)
                                {
                                    rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                    LineItemBL.IsCalculateClicked = true;
                                    LineItemBL.LineNum_FlowCoefficient = 0;

                                    LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                    rgvServiceConditions_ClearOutPuts();
                                    pictureBoxDrawing.Image = null;
                                    rpvpDrawingImage(true);
                                    return;
                                }
                                else
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }

                            // Showing Tubing & Fittings Message
                            if (LineItemBL.Components.Any(compo => compo.ProductId == Convert.ToInt32(CommonShared.Accessories.TubingAndFitting)))
                            {
                                // Reached with Tubing & Fittings present only when Airset is
                                // absent, since every Airset case has already returned.
                                dlgResult = RadMessageBox.Show(CommonShared.Translate("You are removing Pneumatic Single Effect: Do you want to remove Tubing & Fittings too?"), CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                                if (dlgResult == DialogResult.Yes)
                                {
                                    rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                    LineItemBL.IsCalculateClicked = true;
                                    LineItemBL.LineNum_FlowCoefficient = 0;

                                    LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                    rgvServiceConditions_ClearOutPuts();
                                    pictureBoxDrawing.Image = null;
                                    rpvpDrawingImage(true);

                                    RemoveComponentFromLineItem(Convert.ToInt32(CommonShared.Accessories.TubingAndFitting), string.Empty);
                                    return;
                                }
                                else if (dlgResult == DialogResult.No)
                                {
                                    rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                    LineItemBL.IsCalculateClicked = true;
                                    LineItemBL.LineNum_FlowCoefficient = 0;

                                    LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                    rgvServiceConditions_ClearOutPuts();
                                    pictureBoxDrawing.Image = null;
                                    rpvpDrawingImage(true);
                                    return;
                                }
                                else
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }


                            // In this generic question only Yes removes the component; both No and
                            // Cancel cancel the close. The accessory questions above differ,
                            // because there No still removes the actuator.
                            dlgResult = RadMessageBox.Show(CommonShared.Translate("Do you want to remove") + " '" + lblRemovableComponent.Text + "'?", CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                            if (dlgResult == DialogResult.Yes)
                            {
                                rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                LineItemBL.IsCalculateClicked = true;
                                LineItemBL.LineNum_FlowCoefficient = 0;
                                
                                LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                rgvServiceConditions_ClearOutPuts();
                                pictureBoxDrawing.Image = null;
                                rpvpDrawingImage(true);
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            // For the two DECONTROL valve models, an existing SRV actuator
                            // triggers a three-way question. Without one, control falls through to
                            // the generic question below.
                            if (Convert.ToInt32(e.Page.Tag) == Convert.ToInt32(CommonShared.ValveModels.DECONTROL_GLOBE) || 
                                Convert.ToInt32(e.Page.Tag) == Convert.ToInt32(CommonShared.ValveModels.DECONTROL_ROTARY))
                            {
                                if (LineItemBL.Components.Any(compo => compo.ProductId == Convert.ToInt32(CommonShared.ActuatorType.SRV_ACTUATOR)))
                                {
                                    // The model name is concatenated before Translate is called,
                                    // so the text passed to Translate already contains that name.
                                    DialogResult dlgResult = RadMessageBox.Show(CommonShared.Translate("You are removing " + CommonShared.GetString(Convert.ToInt32(e.Page.Tag)) + ": Do you want to remove SRV Actuator too ?"), CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                                    if (dlgResult == DialogResult.Yes)
                                    {
                                        rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                        LineItemBL.IsCalculateClicked = true;
                                        LineItemBL.LineNum_FlowCoefficient = 0;
                                        
                                        LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                        rgvServiceConditions_ClearOutPuts();
                                        pictureBoxDrawing.Image = null;
                                        rpvpDrawingImage(true);

                                        // The SRV actuator is removed after the valve, and the
                                        // component page dropdowns are reset once more afterwards.
                                        RemoveComponentFromLineItem(Convert.ToInt32(CommonShared.ActuatorType.SRV_ACTUATOR), string.Empty);
                                        ResetComponentPageDDLValue();
                                        return;
                                    }
                                    else if (dlgResult == DialogResult.No)
                                    {
                                        rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                        LineItemBL.IsCalculateClicked = true;
                                        LineItemBL.LineNum_FlowCoefficient = 0;
                                        
                                        LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                        rgvServiceConditions_ClearOutPuts();
                                        pictureBoxDrawing.Image = null;
                                        rpvpDrawingImage(true);
                                        return;
                                    }
                                    else
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                }
                            }

                            // As with the generic question above, No and Cancel both keep the tab.
                            if (RadMessageBox.Show(CommonShared.Translate("Do you want to remove") + " '" + lblRemovableComponent.Text + "'?", CommonShared.AppTitle, System.Windows.Forms.MessageBoxButtons.YesNoCancel, RadMessageIcon.Question) == DialogResult.Yes)
                            {
                                rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);

                                LineItemBL.IsCalculateClicked = true;
                                LineItemBL.LineNum_FlowCoefficient = 0;
                                
                                LineItemBL.ReferenceNum_FlowCoefficient = 0;
                                rgvServiceConditions_ClearOutPuts();
                                pictureBoxDrawing.Image = null;
                                rpvpDrawingImage(true);
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        // Removal without confirmation marks the line for recalculation and clears
                        // the outputs, but keeps both flow coefficients and the drawing image.
                        rpvComponent_PageRemoving(Convert.ToInt32(e.Page.Tag), string.Empty);
                        
                        LineItemBL.IsCalculateClicked = true;
                        
                        rgvServiceConditions_ClearOutPuts();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
                rpvComponent.Tag = null;
            }
        }

        /// <summary>
        /// Removes the component keyed by pProductID and resets the form state that depends on it.
        /// pCallFrom of "MainForm" also rebuilds the component pages through BindComponents. The
        /// page-view handler passes an empty string, because the page view then drops the tab
        /// itself. The spec-out rule flag and the three series dropdown Tags are set at the start
        /// and restored only near the end, so every change made in between happens while they are
        /// set.
        /// </summary>
        public void rpvComponent_PageRemoving(int pProductID, string pCallFrom)
        {
            // The flag stays true until after the discount and sale price fields are cleared, and
            // is lowered before the trim and flow-curve reset.
            LineItemBL.SupperessSpecoutRule = true;
            // The series dropdowns carry this marker while components and page selections change.
            // The Tags go back to null right after the default pages are selected.
            ddlCValveSeries.Tag = "rpvComponent_PageRemoving";
            ddlCActuatorSeries.Tag = "rpvComponent_PageRemoving";
            ddlCPositionerSeries.Tag = "rpvComponent_PageRemoving";
            // The type is read before the Remove call below, while the component still exists.
            // Removing an actuator clears its spec values, shut-off data and tab, then returns the
            // leakage class to its first option (SpecOptionSet[0]) unless the user locked it. The
            // null check covers spec sets with no leakage class attribute.
            if (LineItemBL.Components[pProductID].TypeID == (int)CommonShared.ProductType.ACTUATOR)
            {
                ClearActuatorSpecValues();
                ResetSupp_ShutOff();
                ShowHideActuatorTab(pProductID);

                if (LineItemBL.SpecSet[CommonShared.Attributes.LEAKAGE_CLASS] != null)
                {
                    if (LineItemBL.SpecSet[CommonShared.Attributes.LEAKAGE_CLASS].Status != CommonShared.SpecStatus.Locked)
                    {
                        LineItemBL.SpecSet[CommonShared.Attributes.LEAKAGE_CLASS].ValueId = LineItemBL.SpecSet[CommonShared.Attributes.LEAKAGE_CLASS].SpecOptionSet[0].ValueId;
                    }
                }
            }

            if (LineItemBL.Components[pProductID].TypeID == (int)CommonShared.ProductType.VALVES)
            {
                // Removing the valve disables the service dropdown.
                csDrpLIService.Enabled = false;
            }

            LineItemBL.Components.Remove(LineItemBL.Components[pProductID]);

            // The grid is unbound before the spec set is re-checked, so it does not keep showing
            // the removed component's specs.
            rgvSpecSet.DataSource = null;

            LineItemBL.CheckSpecSetForValidity(null);

            // Pricing and costing grids are unbound because their rows were built for the old
            // component set.
            rgvLineItemPricing.DataSource = null;
            rgvLineItemCosting.DataSource = null;

            if (pCallFrom == "MainForm")
            {
                BindComponents();
            }

            // Selecting the default component page runs the default branch of
            // rpvComponent_SelectedPageChanged, which shows the parts grid again. The line item
            // returns to the sizing page.
            ResetComponentPageDDLValue();
            rpvComponent.SelectedPage = rpvpDefault;
            rpvLineItem.SelectedPage = rpvpSizing;

            ddlCValveSeries.Tag = null;
            ddlCActuatorSeries.Tag = null;
            ddlCPositionerSeries.Tag = null;

            // Discount and sale price overrides are cleared and their inputs disabled. SalePrice
            // is zeroed even when the sale price box was not checked.
            if (rcbDiscount.Checked)
            {
                txtDiscount.Text = string.Empty;
                rcbDiscount.Checked = false;
                txtDiscount.Enabled = false;
            }

            LineItemBL.SalePrice = 0;
            if (rcbSalesPrice.Checked)
            {
                txtSalePrice.Text = string.Empty;
                rcbSalesPrice.Checked = false;
                txtSalePrice.Enabled = false;
            }

            LineItemBL.SupperessSpecoutRule = false;

            // The chained assignments set both the CommonShared and the LineItemBL trim flags to
            // false, and the checkboxes mirror them.
            CommonShared.IsSpecialTrim = LineItemBL.IsSpecialTrim = false;
            chkSpecialTrim.Checked = LineItemBL.IsSpecialTrim;

            CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = false;
            chkCustomPctOpen.Checked = CommonShared.IsCustomTrim;
            // The custom flow-curve entries are emptied and locked. The plot and accept buttons
            // and both flow-curve grids stay unavailable until custom trim is turned on again.
            txtFlowCurveCustomPctOpen.Text = "";
            txtFlowCurveCustomCv.Text = "";

            txtFlowCurveCustomPctOpen.Enabled = false;
            txtFlowCurveCustomCv.Enabled = false;
            btnFlowCurvePlotCv.Enabled = false;
            btnFlowCurveAccept.Enabled = false;

            rgvFlowCurvePctOpen.ReadOnly = true;
            rgvFlowCurveSelectionAttribs.ReadOnly = true;

            CommonShared.IsCustomTrim = LineItemBL.IsCustomTrim = false;
            CommonShared.IsSpecialTrim = LineItemBL.IsSpecialTrim = false;            

            // Activities are rebound after all resets, and the line is then marked for
            // recalculation with its outputs cleared.
            RebindLineItemActivities();
            LineItemBL.IsCalculateClicked = true;
            rgvServiceConditions_ClearOutPuts();
        }


        private void rpvComponent_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click stores a marker in the page view's Tag and sends Escape. The next
            // PageRemoving sees the non-null Tag, cancels the close and resets the Tag.
            if (e.Button.ToString().ToLower() == "right")
            {
                rpvComponent.Tag = "rpvComponent_MouseClick";
                SendKeys.Send("{Esc}");
            }
        }

        private void rpvComponent_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double-click handler sets the same marker, so a right double-click is treated
            // like a single right-click.
            if (e.Button.ToString().ToLower() == "right")
            {
                rpvComponent.Tag = "rpvComponent_MouseClick";
                SendKeys.Send("{Esc}");
            }
        }

        /// <summary>
        /// Opens the modal component dialog and afterwards applies what it changed: the service
        /// list, actuator air-supply fields, the leakage class and page bindings. Valve presence is
        /// recorded before the dialog, so a valve added during it is detected at the end.
        /// </summary>
        public void ShowComponentAddScreen()
        {
            // A pending edit in the percent-open grid is committed before the dialog opens.
            if (!EndeditExecuted_FlowCurvePctOpen)
            {
                rgvFlowCurvePctOpen.EndEdit();
            }

            LineItemBL.blIsValveExists = false;

            // Here only values above 0 count as an existing valve, while the checks after the
            // dialog treat anything other than -1 as present.
            int intCompID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.VALVES));
            if (intCompID > 0)
            {
                LineItemBL.ServiceConditions.valveModelID = intCompID;
                LineItemBL.blIsValveExists = true;
            }

            // Both shared flags are cleared before the dialog and read again after it closes.
            CommonShared.IsComponentChangeInLineItem = false;

            using (Component objComponent = new Component(LineItemBL))
            {
                CommonShared.IsRemoveComponent = false;

                objComponent.ShowDialog();

                // After a valve model change, the service spec is cleared and the service list
                // rebound for the new model.
                if (CommonShared.IsValveModelChanged)
                {
                    csDrpLIService.Spec = null;
                    BindLIService();
                }

                // After an actuator change, the actuator selection and torque groups are hidden
                // and the air supply entries emptied.
                if (CommonShared.IsActuatorChanged)
                {
                    radGrpActSelection.Visible = false;
                    radGrpActTorqDetails.Visible = false;
                    txtAvailableAirSupplyMin.Text = "";
                    txtAvailableAirSupplyMax.Text = "";
                    radTxtEquiAirSupply.Text = "";
                }


                int intValveCompId = 0;

                intValveCompId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.VALVES));

                // With both a valve and an actuator present, the leakage class is set to option ID
                // 505. This happens whatever was chosen before and without the Locked check used
                // on removal.
                if (intValveCompId != -1)
                {
                    int intActuatorComponent = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ACTUATOR));
                    if (intActuatorComponent != -1)
                    {
                        LineItemBL.SpecSet[CommonShared.Attributes.LEAKAGE_CLASS].ValueId = 505;
                    }
                }

                // When the dialog removed a component, sizing outputs are cleared and the shared
                // flag is reset for the next call.
                if (CommonShared.IsRemoveComponent)
                {
                    LineItemBL.IsCalculateClicked = true;
                    rgvServiceConditions_ClearOutPuts();
                    CommonShared.IsRemoveComponent = false;
                }
            }

            // When components changed, the pages are rebuilt under the same dropdown Tag marker
            // used during removal. The default pages are then selected and the actuator state
            // reset. ShowHideActuatorTab receives the remaining actuator's ID, or whatever
            // GetComponentIdOfCompType returns when there is none.
            if (CommonShared.IsComponentChangeInLineItem)
            {
                ddlCValveSeries.Tag = "rpvComponent_PageRemoving";
                ddlCActuatorSeries.Tag = "rpvComponent_PageRemoving";
                ddlCPositionerSeries.Tag = "rpvComponent_PageRemoving";
                
                BindComponents();
                
                ResetComponentPageDDLValue();
                rpvComponent.SelectedPage = rpvpDefault;
                rpvLineItem.SelectedPage = rpvpSizing;

                ClearActuatorSpecValues();
                ResetSupp_ShutOff();
                ShowHideActuatorTab(LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.ACTUATOR)));

                CheckBox_ShowAllParts.MasterTemplate.Refresh();

                ddlCValveSeries.Tag = null;
                ddlCActuatorSeries.Tag = null;
                ddlCPositionerSeries.Tag = null;

                rpvpCostingImage(true);
            }

            // A valve added during the dialog, when none existed before, has its ID stored as the
            // service-condition valve model.
            if (!LineItemBL.blIsValveExists)
            {
                intCompID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(CommonShared.ProductType.VALVES));
                if (intCompID > 0)
                {
                    LineItemBL.ServiceConditions.valveModelID = intCompID;
                    CommonAL.SetStatusText("Loading Trim Cv Data....");
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    CommonAL.SetStatusText("Ready");
                }
            }
        }

        private void csddlManufacturingsite_SelectedValueChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // Besides the load guard, location ID comes from the row of dtManufacturingsite whose
            // LocationStringCode matches the first row of dtsite, not from the selection.
            // SingleOrDefault yields 0 when no row matches and throws when more than one does. The
            // selected value itself becomes LocationStringID.
            if (!ISLoad)   // Check Prevent SelectedValueChanged Before Outplut
            {
                LineItemBL.LocationID = (from loc
                             in dtManufacturingsite.AsEnumerable()
                                         where loc.Field<int>("LocationStringCode") == Convert.ToInt32(dtsite.Rows[0]["LocationStringCode"])
                                         select Convert.ToInt32(loc["LocationStringID"])).SingleOrDefault();

                LineItemBL.LocationStringID = Convert.ToInt32(csddlManufacturingsite.SelectedValue);

                
                // When components exist they are reset for the new site. The open component tab is
                // rebound and refreshed so its spec grid shows the reset values.
                if (LineItemBL.Components.Count > 0)
                {
                    LineItemBL.ResetComponents();

                    if (rpvComponent.SelectedPage != rpvpDefault)
                    {
                        rgvSpecSet.DataSource = LineItemBL.Components[Convert.ToInt32(rpvComponent.SelectedPage.Tag)].ComponentSpecSet;
                        rgvSpecSet.MasterTemplate.Refresh();
                    }
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Leaving the description collapses the selection to the start of all six text boxes, so
        /// none of them shows highlighted text.
        /// </summary>
        private void txtProductDescription_Leave(object sender, EventArgs e)
        {
            txtProductDescription.Select(0, 0);
            txtTag.Select(0, 0);
            txtNotes.Select(0, 0);
            txtPreparedBy.Select(0, 0);
            txtLineNo.Select(0, 0);
            txtPIDNo.Select(0, 0);
        }

    }
}
