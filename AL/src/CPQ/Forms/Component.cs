/*
 * A modal dialog for editing the components of one line item, with a catalog tree on the left and
 * the working selection in a grid on the right. On load, the catalog is copied into a flat table
 * that backs a self-referencing tree, each node is tagged with its product ID, and the grid is
 * seeded from the line item's existing components, which are flagged IsAlreadyInSpec. Adding a
 * leaf node appends a grid row and pushes the product into the line item at once through
 * AddComponentToLineItem, and some product types pull in companion components. Removing a row
 * either just drops a newly added row or also removes an existing component from the line item,
 * with confirmations that depend on the active profile. OK and form closing bring the line item
 * back in line with the grid, and after adds and removes EnableDisableproductDataDriven recomputes
 * which tree nodes can be picked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AL.Common;
using BL;
using BL.CPQ;
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ProductType = Shared.CommonShared.ProductType;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Component
    /// </summary>
    public class Component : ModalForm
    {
        #region Declarations

        /// <summary>
        /// Component BL
        /// </summary>
        private ComponentBL ComponentBL;

        /// <summary>
        /// Line Item BL
        /// </summary>
        private LineItemBL LineItemBL;

        /// <summary>
        /// data table List of Available Components
        /// </summary>
        private DataTable dtComponentList;

        /// <summary>
        /// data table Selected Components
        /// </summary>
        private DataTable dtComponentSelected;

        /// <summary>
        /// Maximum Quantity of Component Allowed.
        /// </summary>
        private int MaxQuantity;

        /// <summary>
        /// Designer container; Dispose releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid of the working selection; nearly every handler reads the hidden colProductID cell
        /// of its rows, so that column must stay bound to ProductID.
        /// </summary>
        private RadGridView rgvComponent;
        private RadButton rbtnAddComponent;
        private RadButton rbtnRemoveComponent;
        private RadButton rbtnOK;
        /// <summary>
        /// Catalog tree; once SetTreeNodeDefaultProperties has run, each node's Tag holds its
        /// ProductID as a string, and every FindNodes lookup in this form matches on that Tag.
        /// </summary>
        private RadTreeView trvComponentList;
        private RadPanel radPanel1;

        #endregion Declarations

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pLineItemBL">Selected LineItemBL Object</param>
        public Component(LineItemBL pLineItemBL)
        {
            // The line item is kept by reference, so every add and remove below changes the
            // caller's object directly rather than a copy.
            LineItemBL = pLineItemBL;

            InitializeComponent();
        }

        #endregion

        #region Events

        #region Form Level Events

        /// <summary>
        /// Component_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void Component_Load(object sender, EventArgs e)
        {
            Text = CommonShared.Translate("Add Component");
            dtComponentList = new DataTable();
            dtComponentSelected = new DataTable();
            // Clearing the data source and turning off auto-generation leaves only the four
            // designer columns, so the tables' extra columns (MaxQuantity, IsSelectable,
            // IsAlreadyInSpec) never appear as grid columns.
            rgvComponent.DataSource = null;
            rgvComponent.AutoGenerateColumns = false;

            // Binds the catalog, tags the nodes and seeds the grid from the line item; the add and
            // remove handlers depend on the tags it sets.
            BindDataToTreeView();

            //Disable right click (cell) on grid 
            rgvComponent.MasterTemplate.AllowColumnHeaderContextMenu = false;
            rgvComponent.MasterTemplate.AllowCellContextMenu = false;

            // Tooltips go through CommonShared.Translate, so they follow the same language as the
            // rest of the UI.
            rbtnAddComponent.ButtonElement.ToolTipText = CommonShared.Translate("Add selected Component to List");
            rbtnRemoveComponent.ButtonElement.ToolTipText = CommonShared.Translate("Remove selected Component from List");
        }

        #endregion

        #region Control Events

        /// <summary>
        /// rbtnAdd_Click - Add Selected Component to Selected Component
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rbtnAddComponent_Click(object sender, EventArgs e)
        {
            // Only a single selected node is handled; with zero or several selected nodes the
            // button does nothing.
            if (trvComponentList.SelectedNodes.Count == 1)
            {
                // GetNodeCount(true) counts all descendants, so only leaf nodes can be added;
                // clicking a category node is ignored.
                if (trvComponentList.SelectedNode != null && trvComponentList.SelectedNode.GetNodeCount(true) == 0)
                {
                    //Check case for Linear Actuator
                    //If Linear Actuator is selected to added following all other relevant type should automatically be added
                    //Also if added directly using add link or double click on ProductID 71730 then add Linear Actuator related List's (Accessories)
                    // + Total Stroke (62331) + 8/16 Air Set (71730) + Pneumatic Tubing and Fittings (71956) + all other accessories need to be checked
                    if (Convert.ToInt32(trvComponentList.SelectedNode.Tag) == (int)ProductType.LinearActuator
                        && !CheckMaxQuantityLimitReached(trvComponentList.SelectedNode))
                    {
                        // The actuator is added first, and the grid is then checked for its
                        // companions, so a companion the user already added is not added a second
                        // time.
                        AddComponent(trvComponentList.SelectedNode);
                        bool AirSet = rgvComponent.Rows.Any(C => Convert.ToInt32(C.Cells["colProductID"].Value) == (int)ProductType.AirSet);
                        bool Tubing = rgvComponent.Rows.Any(C => Convert.ToInt32(C.Cells["colProductID"].Value) == (int)ProductType.PneumaticTubingFittings);

                        if (!AirSet && !Tubing)
                        {
                            // FindNodes returns every node whose Tag matches; only the first is
                            // used, and AddComponent returns quietly if none is found (null).
                            RadTreeNode nAirSet = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.AirSet).FirstOrDefault();
                            RadTreeNode nTubing = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.PneumaticTubingFittings).FirstOrDefault();
                            AddComponent(nAirSet);
                            AddComponent(nTubing);
                        }
                        else if (!AirSet)
                        {
                            RadTreeNode nAirSet = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.AirSet).FirstOrDefault();
                            AddComponent(nAirSet);
                        }
                        else if (!Tubing)
                        {
                            RadTreeNode nTubing = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.PneumaticTubingFittings).FirstOrDefault();
                            AddComponent(nTubing);
                        }
                    }
                    else if ((Convert.ToInt32(trvComponentList.SelectedNode.Tag) == (int)ProductType.AutoChoice)
                        || Convert.ToInt32(trvComponentList.SelectedNode.Tag) == (int)ProductType.NoPositioner)
                    {
                        //Manage Positioner
                        //If any one of the Valve Accessories is added update Positioner Description accordingly.
                        AddComponent(trvComponentList.SelectedNode);
                        // Picking AutoChoice or NoPositioner also ensures the SRV actuator is
                        // present; there is no separate max-quantity check here, only the one
                        // inside AddComponent.
                        bool SRV = rgvComponent.Rows.Any(C => Convert.ToInt32(C.Cells["colProductID"].Value) == (int)ProductType.SRVActuator);
                        if (!SRV)
                        {
                            RadTreeNode nSRV = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.SRVActuator).FirstOrDefault();
                            AddComponent(nSRV);
                        }
                    }
                    //Manage Pneumatic Single Effect
                    //If any one of the Valve Accessories is added then update Pneumatic Single Effect Description accordingly.
                    else if (Convert.ToInt32(trvComponentList.SelectedNode.Tag) == (int)ProductType.PneumaticSingleEffect
                        && !CheckMaxQuantityLimitReached(trvComponentList.SelectedNode))
                    {
                        // The flag becomes true when the grid already holds rows whose
                        // ComponentType equals the name of ProductType.ValveAccessories; those
                        // rows must be cleared before a PneumaticSingleEffect is added.
                        bool IsSpringRangeOrMaterialConstNotSelected = false;
                        // The grid's data source is null until the first component is added, in
                        // which case the check is skipped and the component is added directly.
                        DataTable coverDt = (DataTable)this.rgvComponent.DataSource;
                        // Convert.ToString on an enum yields the member name, so the filter
                        // compares ComponentType with that name, not with a number.
                        string compType = Convert.ToString(ProductType.ValveAccessories);
                        if (coverDt != null)
                        {
                            IsSpringRangeOrMaterialConstNotSelected = coverDt.Select("ComponentType ='" + compType + "'").Any();
                        }
                        if (IsSpringRangeOrMaterialConstNotSelected)
                        {
                            // Answering No leaves both the accessories and the selection
                            // unchanged; nothing is added.
                            DialogResult dialogResult = RadMessageBox.Show(CommonShared.Translate("All selected accessories will be removed ?"), CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Question);

                            if (dialogResult == DialogResult.Yes)
                            {
                                // The IDs are gathered into a separate list first because
                                // RemoveComponent deletes rows from the same table that the Select
                                // result came from.
                                System.Collections.Generic.List<int> ps = coverDt.Select("ComponentType ='" + compType + "'").AsEnumerable().Select(dr => dr.Field<int>("ProductID")).Distinct().ToList();
                                foreach (int item in ps)
                                {
                                    // NeedConfirmation is false because the user has already
                                    // agreed to the bulk removal in the dialog above.
                                    RemoveComponent(item, false);
                                }
                                AddComponent(trvComponentList.SelectedNode);
                            }
                        }
                        else
                        {
                            AddComponent(trvComponentList.SelectedNode);
                        }
                    }
                    else
                    {
                        // Every other leaf type, and a LinearActuator or PneumaticSingleEffect
                        // whose group is at its limit, ends up here; AddComponent still applies
                        // its own duplicate and limit checks.
                        AddComponent(trvComponentList.SelectedNode);
                    }
                }
            }
        }

        /// <summary>
        /// rbtnRemove_Click - Remove Selected Component
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rbtnRemoveComponent_Click(object sender, EventArgs e)
        {
            // With one selected row, companion components may be removed together with it; several
            // selected rows take the bulk branch further down.
            if (rgvComponent.SelectedRows.Count == 1)
            {
                int compID = Convert.ToInt32(rgvComponent.SelectedRows[0].Cells["colProductID"].Value);
                //Check case for Linear Actuator
                if (compID == (int)ProductType.LinearActuator)
                {
                    DialogResult result;
                    // Which dialog is shown depends on which of the two companions are present:
                    // both, only the air set, only the tubing, or neither.
                    bool AirSet = rgvComponent.Rows.Any(r => Convert.ToInt32(r.Cells["colProductID"].Value) == (int)ProductType.AirSet);
                    bool Tubing = rgvComponent.Rows.Any(r => Convert.ToInt32(r.Cells["colProductID"].Value) == (int)ProductType.PneumaticTubingFittings);
                    if (AirSet && Tubing)
                    {
                        //Show one message box which will remove/unselect everything, if Yes than remove all three components, if No then remove the Linear Actuator whose Remove link has been clicked.
                        result = RadMessageBox.Show(CommonShared.Translate("You are removing Pneumatic Single Effect: Do you want to remove Airset and Tubing & Fittings too ?"), CommonShared.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            // NeedConfirmation is false on each call because the three-way dialog
                            // has already asked. Yes removes the actuator and its companions, No
                            // removes only the actuator, and Cancel removes nothing.
                            RemoveComponent(compID, false);
                            RemoveComponent((int)ProductType.AirSet, false); //Remove Airset
                            RemoveComponent((int)ProductType.PneumaticTubingFittings, false); //Remove Tubing
                        }
                        else if (result == DialogResult.No)
                        {
                            RemoveComponent(compID, false);
                        }
                    }
                    else if (AirSet)
                    {
                        result = RadMessageBox.Show(CommonShared.Translate("You are removing Pneumatic Single Effect: Do you want to remove Airset too ?"), CommonShared.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            RemoveComponent(compID, false);
                            RemoveComponent((int)ProductType.AirSet, false); //Remove Airset
                        }
                        else if (result == DialogResult.No)
                        {
                            RemoveComponent(compID, false);
                        }
                    }
                    else if (Tubing)
                    {
                        result = RadMessageBox.Show(CommonShared.Translate("You are removing Pneumatic Single Effect: Do you want to remove Tubing & Fittings too ?"), CommonShared.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            RemoveComponent(compID, false);
                            RemoveComponent((int)ProductType.PneumaticTubingFittings, false); //Remove Tubing
                        }
                        else if (result == DialogResult.No)
                        {
                            RemoveComponent(compID, false);
                        }
                    }
                    else
                    {
                        // With no companions present, the normal single-item confirmation inside
                        // RemoveComponent applies.
                        RemoveComponent(compID, true);
                    }
                }
                else if (compID == (int)ProductType.AutoChoice || compID == (int)ProductType.NoPositioner)
                {
                    DialogResult result;
                    // The same pattern as for the linear actuator, but with SRVActuator as the
                    // only companion of an AutoChoice or NoPositioner positioner.
                    bool SRV = rgvComponent.Rows.Any(r => Convert.ToInt32(r.Cells["colProductID"].Value) == (int)ProductType.SRVActuator);
                    if (SRV)
                    {
                        //Show one message box which will remove/unselect everything, if Yes than remove both components, if No then remove the Positioner whose Remove link has been clicked.
                        result = RadMessageBox.Show(CommonShared.Translate("You are removing " + CommonShared.GetString(compID) + ": Do you want to remove SRV Actuator too ?"), CommonShared.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                        // Yes removes both the positioner and the SRV actuator, No removes only
                        // the positioner, and Cancel keeps both.
                        if (result == DialogResult.Yes)
                        {
                            RemoveComponent(compID, false);
                            RemoveComponent((int)ProductType.SRVActuator, false); //Remove SRV
                        }
                        else if (result == DialogResult.No)
                        {
                            RemoveComponent(compID, false);
                        }
                    }
                    else
                    {
                        RemoveComponent(compID, true);
                    }
                }
                else
                {
                    // All other products go through RemoveComponent with confirmation enabled;
                    // whether a dialog actually appears depends on IsAlreadyInSpec and the profile
                    // setting.
                    RemoveComponent(compID, true);
                }
            }
            else if (rgvComponent.SelectedRows.Count > 1)
            {
                // Short-circuit evaluation means the dialog is shown only when the profile asks
                // for confirmation; otherwise the selected rows are removed straight away.
                if (!CommonBL.ActiveProfile.ConfirmOnDeletion || RadMessageBox.Show(CommonShared.Translate("Do you want to remove selected components ?"), CommonShared.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question) == DialogResult.Yes)
                {
                    // The product IDs are copied into an array before the loop because each
                    // RemoveComponent call removes a row and rebinds the grid, which changes
                    // SelectedRows.
                    int[] compIDs = rgvComponent.SelectedRows.Select(r => Convert.ToInt32(r.Cells["colProductID"].Value)).ToArray();
                    foreach (int compID in compIDs)
                    {
                        RemoveComponent(compID, false);
                    }
                }
            }
        }

        /// <summary>
        /// rbtnOk_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rbtnOK_Click(object sender, EventArgs e)
        {
            // OK makes the line item match the grid. For example, with grid [A,B] and line item
            // [A,C], B is added (A is skipped as already present) and C is then removed, leaving
            // [A,B].
            bool isAlreadyInSpec = false;
            if (rgvComponent.Rows.Count > 0)
            {
                for (int index = 0; index < rgvComponent.Rows.Count; index++)
                {
                    // AddComponentToLineItem skips products the line item already holds, so this
                    // loop only adds products that are missing.
                    AddComponentToLineItem(Convert.ToInt32(rgvComponent.Rows[index].Cells["colProductID"].Value));
                }
            }

            //Remove all the components which are not selected present in the line item object

            List<int> ProductIDs = LineItemBL.Components.Select(compo => compo.ProductId).ToList();
            for (int i = 0; i < ProductIDs.Count; i++)
            {
                // The product IDs were copied into a separate list so that entries can be removed
                // from Components inside this loop.
                isAlreadyInSpec = rgvComponent.Rows.Any(rows => Convert.ToInt32(rows.Cells["colProductID"].Value) == ProductIDs[i]);
                if (!isAlreadyInSpec)
                {
                    // The Components indexer is called with a product ID here, as it is in
                    // RemoveComponentFromLineItem.
                    LineItemBL.Components.Remove(LineItemBL.Components[ProductIDs[i]]);
                }
            }

            // Close raises FormClosing, which repeats the same removal pass; by then every
            // remaining component is already in the grid.
            Close();
        }

        #endregion

        #region Grid View Level

        /// <summary>
        /// rgvComponent_CellDoubleClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rgvComponent_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // The cursor changes only while the removal runs.
            this.Cursor = Cursors.AppStarting;

            if (rgvComponent.SelectedRows.Count != 0)
            {
                if (rgvComponent.CurrentRow == null)
                {
                    return;
                }
                // A double click on the header row does not remove anything.
                if (!(e.Row is GridViewTableHeaderRowInfo))
                {
                    if (rgvComponent.SelectedRows.Count == 1)
                    {
                        int compID = Convert.ToInt32(rgvComponent.SelectedRows[0].Cells["colProductID"].Value);
                        // Double-clicking a row behaves like a single removal with confirmation,
                        // but without the companion handling that the remove button applies.
                        RemoveComponent(compID, true);
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region TreeView Control Events

        /// <summary>
        /// trvComponentList_MouseDoubleClick - Double click on Component TreeView
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void trvComponentList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double click follows the add button's first two special cases. Every other leaf,
            // PneumaticSingleEffect included, goes straight to AddComponent without the
            // accessories prompt.
            this.Cursor = Cursors.AppStarting;

            if (trvComponentList.SelectedNode != null)
            {
                // Only leaf nodes are added; double-clicking a category node just toggles it in
                // the tree.
                if (trvComponentList.SelectedNode.GetNodeCount(true) == 0)
                {
                    //Check case for Linear Actuator
                    //If Linear Actuator is selected to added following all other relevant type should automatically be added
                    //Also if added directly using add link or double click on ProductID 71730 then add Linear Actuator related List's (Accessories)
                    // + Total Stroke (62331) + 8/16 Air Set (71730) + Pneumatic Tubing and Fittings (71956) + all other accessories need to be checked
                    if (Convert.ToInt32(trvComponentList.SelectedNode.Tag) == (int)ProductType.LinearActuator
                        && !CheckMaxQuantityLimitReached(trvComponentList.SelectedNode))
                    {
                        // The max-quantity check in the condition above guards the actuator
                        // itself; its companions are limited only by AddComponent's own check.
                        AddComponent(trvComponentList.SelectedNode);
                        bool AirSet = rgvComponent.Rows.Any(C => Convert.ToInt32(C.Cells["colProductID"].Value) == (int)ProductType.AirSet);
                        bool Tubing = rgvComponent.Rows.Any(C => Convert.ToInt32(C.Cells["colProductID"].Value) == (int)ProductType.PneumaticTubingFittings);

                        if (!AirSet && !Tubing)
                        {
                            RadTreeNode nAirSet = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.AirSet).FirstOrDefault();
                            RadTreeNode nTubing = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.PneumaticTubingFittings).FirstOrDefault();
                            AddComponent(nAirSet);
                            AddComponent(nTubing);
                        }
                        else if (!AirSet)
                        {
                            RadTreeNode nAirSet = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.AirSet).FirstOrDefault();
                            AddComponent(nAirSet);
                        }
                        else if (!Tubing)
                        {
                            RadTreeNode nTubing = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.PneumaticTubingFittings).FirstOrDefault();
                            AddComponent(nTubing);
                        }
                    }
                    else if (Convert.ToInt32(trvComponentList.SelectedNode.Tag) == (int)ProductType.AutoChoice
                     || Convert.ToInt32(trvComponentList.SelectedNode.Tag) == (int)ProductType.NoPositioner)
                    {
                        //Manage Positioner
                        //If any one of the Valve Accessories is added update Positioner Description accordingly.
                        AddComponent(trvComponentList.SelectedNode);
                        bool SRV = rgvComponent.Rows.Any(C => Convert.ToInt32(C.Cells["colProductID"].Value) == (int)ProductType.SRVActuator);
                        if (!SRV)
                        {
                            RadTreeNode nSRV = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == (int)ProductType.SRVActuator).FirstOrDefault();
                            AddComponent(nSRV);
                        }
                    }
                    else
                    {
                        // AddComponent handles a missing node, duplicates and the group limit.
                        AddComponent(trvComponentList.SelectedNode);
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// trvComponentList_KeyDown - Press Enter on Component TreeView
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void trvComponentList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter calls AddComponent directly, so no companion components are added this way; a
            // null or non-leaf selection is ignored inside AddComponent.
            if (e.KeyCode == Keys.Return)
            {
                AddComponent(trvComponentList.SelectedNode);
            }
        }

        #endregion

        #region Grid View Control Level Events

        /// <summary>
        /// rgvComponent_DataBindingComplete
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rgvComponent_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            // After each binding, only the Type and Component columns are shown and the ID columns
            // stay hidden.
            foreach (GridViewColumn currentColumn in rgvComponent.Columns)
            {
                if (currentColumn.Name == "colComponentType" || currentColumn.Name == "colComponentName")
                {
                    currentColumn.IsVisible = true;
                }
                else
                {
                    currentColumn.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// rgvComponent_ContextMenuOpening
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rgvComponent_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Emptying the menu items means a right-click in the grid opens no usable context
            // menu.
            e.ContextMenu.Items.Clear();
        }

        #endregion

        #region Form Level
        /// <summary>
        /// Component_FormClosing
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Component_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool isAlreadyInSpec = false;
            //Remove all the components which are not selected present in the line item object
            List<int> ProductIDs = LineItemBL.Components.Select(compo => compo.ProductId).ToList();
            // The same pass as in rbtnOK_Click: any line-item component whose product is no longer
            // in the grid is removed from the line item when the dialog closes. Rows removed
            // earlier as new rows only left the grid, so this is where their line-item entries go.
            for (int i = 0; i < ProductIDs.Count; i++)
            {
                isAlreadyInSpec = rgvComponent.Rows.Any(rows => Convert.ToInt32(rows.Cells["colProductID"].Value) == ProductIDs[i]);
                if (!isAlreadyInSpec)
                {
                    LineItemBL.Components.Remove(LineItemBL.Components[ProductIDs[i]]);
                }
            }
        }
        #endregion
        #endregion

        #region Methods

        #region TreeView Level

        /// <summary>
        /// Loads the catalog, builds the tree, and seeds the grid from components the line item
        /// already has.
        /// </summary>
        private void BindDataToTreeView()
        {
            //Bind List of Components to Available Components
            ComponentBL = new ComponentBL(CommonShared.FormMode.New);
            // ComponentBL works like a cursor: GetList loads the rows, and the indexer then reads
            // fields of the row chosen by CurrentRow.
            ComponentBL.GetList();

            // With an empty catalog nothing is bound and the grid stays empty.
            if (ComponentBL.RowCount > 0)
            {
                DefineTableStructure(dtComponentList);

                for (int cnt = 0; cnt < ComponentBL.RowCount; cnt++)
                {
                    // CurrentRow must be set before each indexer read so that all five fields come
                    // from the same row.
                    ComponentBL.CurrentRow = cnt;

                    DataRow drComponent;
                    drComponent = dtComponentList.NewRow();

                    drComponent["ProductID"] = Convert.ToInt32(ComponentBL["ProductID"]);
                    drComponent["ParentProductID"] = Convert.ToInt32(ComponentBL["ParentProductID"]);
                    // The displayed text comes from CommonShared.GetString for the product ID, not
                    // from a column of the catalog.
                    drComponent["Description"] = CommonShared.GetString(Convert.ToInt32(ComponentBL["ProductID"]));
                    drComponent["MaxQuantity"] = Convert.ToInt32(ComponentBL["MaxQuantity"]);
                    drComponent["IsSelectable"] = Convert.ToBoolean(ComponentBL["IsSelectable"]);

                    dtComponentList.Rows.Add(drComponent);
                }

                // Setting ChildMember to ProductID and ParentMember to ParentProductID makes the
                // tree build its hierarchy from the flat table, one node per row.
                trvComponentList.DisplayMember = "Description";
                trvComponentList.ChildMember = "ProductID";
                trvComponentList.ParentMember = "ParentProductID";

                trvComponentList.DataSource = dtComponentList;
                // Only the first top-level node is expanded and styled; this needs the catalog to
                // produce at least one root node, because rootNode is used without a null check.
                RadTreeNode rootNode = trvComponentList.Nodes.FirstOrDefault();
                rootNode.ExpandAll();
                // This sets each node's Tag to its ProductID, so it must run before any FindNodes
                // call below.
                SetTreeNodeDefaultProperties(rootNode);

                // With no existing components, the selected table keeps no columns until
                // AddComponent defines them.
                if (LineItemBL.Components.Count > 0)
                {
                    DefineTableStructure(dtComponentSelected);
                    foreach (BL.Common.Component component in LineItemBL.Components)
                    {
                        // Components with ProductId 0 are skipped, as are any whose product is not
                        // in the catalog (the check just below).
                        if (component.ProductId != 0)
                        {
                            DataRow[] drProd = dtComponentList.Select("ProductID=" + component.ProductId);
                            if (drProd != null && drProd.Count() > 0)
                            {
                                DataRow drComponent = dtComponentSelected.NewRow();
                                drComponent["ProductID"] = component.ProductId;
                                // The parent ID is taken from the catalog row, not from the
                                // component, so the grid row lines up with the tree position.
                                drComponent["ParentProductID"] = Convert.ToInt32(dtComponentList.Select("ProductID=" + component.ProductId)[0]["ParentProductID"]);
                                drComponent["Description"] = component.ComponentName;

                                // The type label is the parent node's Description; if the parent
                                // is not in the catalog, ComponentType stays DBNull.
                                DataRow[] drComponentType = dtComponentList.Select("ProductID=" + drComponent["ParentProductID"]);
                                if (drComponentType != null && drComponentType.Count() > 0)
                                {
                                    drComponent["ComponentType"] = Convert.ToString(dtComponentList.Select("ProductID=" + drComponent["ParentProductID"])[0]["Description"]);
                                }

                                // MaxQuantity is copied from the component's own catalog row;
                                // CheckMaxQuantityLimitReached reads the parent node's value
                                // instead.
                                drComponent["MaxQuantity"] = Convert.ToInt32(dtComponentList.Select("ProductID=" + component.ProductId)[0]["MaxQuantity"]);
                                // Marking rows as already in the spec makes RemoveComponent also
                                // take them out of the line item and ask for confirmation.
                                drComponent["IsAlreadyInSpec"] = true;
                                dtComponentSelected.Rows.Add(drComponent);
                            }
                        }
                    }
                    if (dtComponentSelected.Rows.Count > 0)
                    {
                        // Binding happens once all rows exist, so the loop below sees the full
                        // grid.
                        rgvComponent.DataSource = dtComponentSelected;
                        foreach (GridViewRowInfo Row in rgvComponent.Rows)
                        {
                            RadTreeNode trvNode = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == Convert.ToInt32(Row.Cells["colProductID"].Value)).FirstOrDefault();
                            if (trvNode != null)
                            {
                                // IsCheckRequired is false because these products are already in
                                // the line item and must not be added again.
                                SetSelectedTreeNodeProperties(trvNode, false);
                            }
                        }
                    }
                    else
                    {
                        // Nothing survived the filters, so the grid stays unbound and the tree
                        // keeps only the root expansion done earlier.
                        rgvComponent.DataSource = null;
                    }
                }
                else
                {
                    // Without existing components, every node is expanded so the whole catalog is
                    // visible.
                    trvComponentList.ExpandAll();
                }
            }
        }

        /// <summary>
        /// SetParentNodeExpanded
        /// </summary>
        /// <param name="pTreeNode">pTreeNode</param>
        private void SetParentNodeExpanded(RadTreeNode pTreeNode)
        {
            // Expands the node and then each ancestor in turn, so the node is visible after
            // selection.
            pTreeNode.Expand();
            if (pTreeNode.Parent != null)
            {
                SetParentNodeExpanded(pTreeNode.Parent);
            }
        }

        #endregion

        #region Grid View Level

        /// <summary>
        /// DefineTableStructure
        /// </summary>
        /// <param name="pdtComponent">pdtComponent</param>
        private void DefineTableStructure(DataTable pdtComponent)
        {
            // The column check makes the call idempotent, which lets AddComponent call it before
            // every first add without duplicating columns.
            if (pdtComponent.Columns.Count == 0)
            {
                pdtComponent.Columns.Add("ProductID", typeof(int));
                pdtComponent.Columns.Add("ParentProductID", typeof(int));
                pdtComponent.Columns.Add("Description", typeof(string));
                pdtComponent.Columns.Add("ComponentType", typeof(string));
                pdtComponent.Columns.Add("MaxQuantity", typeof(int));
                pdtComponent.Columns.Add("IsSelectable", typeof(bool));
                pdtComponent.Columns.Add("IsAlreadyInSpec", typeof(bool));
                pdtComponent.Columns["IsAlreadyInSpec"].ReadOnly = false;
                // New rows default to false, so rows added in this dialog count as new until the
                // line item is saved.
                pdtComponent.Columns["IsAlreadyInSpec"].DefaultValue = false;
            }
        }

        /// <summary>
        /// SetTreeNodeDefaultProperties
        /// </summary>
        /// <param name="ParentTreeNode">ParentTreeNode</param>
        private void SetTreeNodeDefaultProperties(RadTreeNode ParentTreeNode)
        {
            ParentTreeNode.ForeColor = Color.Black;
            // The Tag is a string copy of ProductID; later code converts it back with
            // Convert.ToInt32.
            ParentTreeNode.Tag = ((System.Data.DataRowView)(ParentTreeNode.DataBoundItem))["ProductID"].ToString();
            ParentTreeNode.ToolTipText = string.Empty;
            ParentTreeNode.ForeColor = Color.Black;
            ParentTreeNode.Font = new Font("Segoe UI", 9, FontStyle.Regular);

            //Disable those nodes which does not have any supporting product data
            if (!Convert.ToBoolean(((System.Data.DataRowView)(ParentTreeNode.DataBoundItem))["IsSelectable"]))
            {
                // Rows with IsSelectable false give disabled nodes; their children are still
                // visited and styled by the recursion below.
                ParentTreeNode.Enabled = false;
            }
            // The recursion covers the whole subtree of the node it is given.
            foreach (RadTreeNode node in ParentTreeNode.Nodes)
            {
                SetTreeNodeDefaultProperties(node);
            }
        }

        /// <summary>
        /// SetSelectedTreeNodeProperties
        /// </summary>
        /// <param name="pTreeNode"></param>
        /// <param name="IsCheckRequired"></param>
        private void SetSelectedTreeNodeProperties(RadTreeNode pTreeNode, bool IsCheckRequired)
        {
            // Bold text and the tooltip mark a node as already added; ResetTreeNode undoes both.
            pTreeNode.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            pTreeNode.ForeColor = Color.Black;
            // The tooltip is assembled from two translated fragments around the node text.
            pTreeNode.ToolTipText = CommonShared.Translate("Component") + "'" + pTreeNode.Text + "' " + CommonShared.Translate("Already Added.");
            pTreeNode.Selected = true;
            SetParentNodeExpanded(pTreeNode);
            // True only when called from AddComponent; this is the point where a newly added
            // product enters the line item.
            if (IsCheckRequired)
            {
                AddComponentToLineItem(Convert.ToInt32(pTreeNode.Tag));
            }
            // Root nodes skip the parent styling and the recompute; for child nodes, the parent is
            // re-enabled before availability is recomputed.
            if (pTreeNode.Parent != null)
            {
                GetRootNode(pTreeNode);
                pTreeNode.Parent.Enabled = true;
                pTreeNode.Parent.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                pTreeNode.Parent.ForeColor = Color.Black;
                // Recomputes which nodes are enabled, given everything now in the grid.
                EnableDisableproductDataDriven();
            }
        }

        /// <summary>
        /// GetNode
        /// </summary>
        /// <param name="RootTreeNode">RootTreeNode</param>
        /// <param name="prodID">prodID</param>
        /// <returns>RadTreeNode</returns>
        private RadTreeNode GetNode(RadTreeNode RootTreeNode, int prodID)
        {
            RadTreeNode node = null;
            if (Convert.ToInt32(RootTreeNode.Tag) == prodID)
            {
                node = RootTreeNode;
            }
            else if (RootTreeNode.Nodes != null)
            {
                foreach (RadTreeNode Node in RootTreeNode.Nodes)
                {
                    node = GetNode(Node, prodID);
                    if (node != null)
                    {
                        break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// EnableDisableParentSiblingNodes
        /// </summary>
        /// <param name="RootTreeNode">RootTreeNode</param>
        /// <param name="pTreeNode">pTreeNode</param>
        private void EnableDisableParentSiblingNodes(RadTreeNode RootTreeNode, RadTreeNode pTreeNode)
        {
            bool IsLiner = checkLinerProduct(pTreeNode);

            foreach (RadTreeNode Nodes in RootTreeNode.Parent.Nodes)
            {
                if (Nodes.Name.ToUpper() == "VALVES" || Nodes.Name.ToUpper() == "ACTUATORS")
                {
                    if (Nodes.Name != RootTreeNode.Name)
                    {
                        foreach (RadTreeNode ChildNode in Nodes.Nodes)
                        {
                            if (ChildNode.Name.ToUpper().Contains("LINEAR"))
                            {
                                if (!IsLiner)
                                {
                                    ChildNode.Enabled = false;
                                    DisableChilds(ChildNode);
                                }
                                else
                                {
                                    ChildNode.Enabled = true;
                                    EnableChilds(ChildNode);
                                }
                            }
                            else if (ChildNode.Name.ToUpper().Contains("ROTARY"))
                            {
                                if (IsLiner)
                                {
                                    ChildNode.Enabled = false;
                                    DisableChilds(ChildNode);
                                }
                                else
                                {
                                    ChildNode.Enabled = true;
                                    EnableChilds(ChildNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DisableChilds
        /// </summary>
        /// <param name="Node">Node</param>
        private void DisableChilds(RadTreeNode Node)
        {
            // Disables and greys every descendant but leaves the node passed in unchanged.
            if (Node.Nodes != null)
            {
                foreach (RadTreeNode ChildNode in Node.Nodes)
                {
                    ChildNode.Enabled = false;
                    ChildNode.ForeColor = Color.Gray;
                    ChildNode.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                    DisableChilds(ChildNode);
                }
            }
        }

        /// <summary>
        /// EnableChilds
        /// </summary>
        /// <param name="Node">Node</param>
        private void EnableChilds(RadTreeNode Node)
        {
            // Re-enables descendants according to each node's IsSelectable catalog value.
            if (Node.Nodes != null)
            {
                foreach (RadTreeNode ChildNode in Node.Nodes)
                {
                    //Default values NoPositioner & NoActuator are set in Positioner and Actuator respectively. 
                    //Due to these linear and rotary enabling and disabling logic gets affected.
                    if (Convert.ToBoolean(((System.Data.DataRowView)(ChildNode.DataBoundItem))["IsSelectable"]))
                    {
                        // The recursion continues only below selectable nodes.
                        ChildNode.Enabled = true;
                        ChildNode.ForeColor = Color.Black;
                        ChildNode.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                        EnableChilds(ChildNode);
                    }
                    else
                    {
                        // A non-selectable child is disabled and its subtree is not visited, so
                        // its descendants keep whatever state they had.
                        ChildNode.Enabled = false;
                    }
                }
            }
        }

        private bool checkLinerProduct(RadTreeNode pTreeNode)
        {
            if (pTreeNode != null)
            {
                if (pTreeNode.Name.ToUpper().Contains("LINEAR"))
                {
                    return true;
                }
                else
                {
                    return Convert.ToInt32(pTreeNode.Parent.Tag) != Convert.ToInt32(ProductType.AHEX_LinearScotchYoke) && checkLinerProduct(pTreeNode.Parent);
                }
            }
            return false;
        }

        /// <summary>
        /// GetRootNode
        /// </summary>
        /// <param name="TreeNode">TreeNode</param>
        /// <returns>RadTreeNode</returns>
        private RadTreeNode GetRootNode(RadTreeNode TreeNode)
        {
            if (Convert.ToInt32(TreeNode.Parent.Tag) != Convert.ToInt32(ProductType.AHEX_LinearScotchYoke))
            {
                return GetRootNode(TreeNode.Parent);
            }
            return TreeNode;
        }

        /// <summary>
        /// CheckMaxQuantityLimitReached
        /// </summary>
        /// <param name="TreeNode">TreeNode</param>
        /// <returns>bool</returns>
        private bool CheckMaxQuantityLimitReached(RadTreeNode TreeNode)
        {
            // Counts how many of the node's siblings (itself included) are in the grid and
            // compares the count with the parent row's MaxQuantity. Example: with MaxQuantity 2,
            // siblings A, B, C and grid [A, C], the counter goes 1, 1, 2 and the method returns
            // true at C.
            bool IsMaxQuantityLimitReached = false;
            int counter = 0;
            // TreeNode.Parent is dereferenced without a check, so this needs a non-root node.
            if (TreeNode.Parent.Nodes.Count > 0)
            {
                // With an empty grid no limit applies and the result is false.
                if (rgvComponent.Rows.Count > 0)
                {
                    // The limit is stored in the MaxQuantity field; this is the only place that
                    // field is written.
                    MaxQuantity = Convert.ToInt32(((System.Data.DataRowView)(TreeNode.Parent.DataBoundItem))["MaxQuantity"]);
                    foreach (RadTreeNode RadTreeNode in TreeNode.Parent.Nodes)
                    {
                        // Siblings are matched to grid rows through the node Tag and the
                        // colProductID cell.
                        if (rgvComponent.Rows.Any(_row => Convert.ToInt32(_row.Cells["colProductID"].Value) == Convert.ToInt32(RadTreeNode.Tag)))
                        {
                            counter++;
                        }

                        // Checking after every sibling stops the count as soon as the limit is
                        // met; a MaxQuantity of 0 therefore counts as reached on the first
                        // sibling.
                        if (counter == MaxQuantity)
                        {
                            IsMaxQuantityLimitReached = true;
                            break;
                        }
                    }
                }
            }

            // True means no further component from this group may be added.
            return IsMaxQuantityLimitReached;
        }

        /// <summary>
        /// AddComponent to Available Components
        /// </summary>
        /// <param name="SelectedTreeNode"></param>
        private void AddComponent(RadTreeNode SelectedTreeNode)
        {
            // Starts as "already added" and is cleared only when the row is new and allowed.
            bool IsAlreadyAdded = true;

            // Callers pass FindNodes(...).FirstOrDefault() results, so a missing node is ignored
            // here.
            if (SelectedTreeNode == null)
                return;

            // Only leaf nodes become rows; category nodes are ignored.
            if (SelectedTreeNode.GetNodeCount(true) == 0)
            {
                // An empty table needs no duplicate or limit check, but it may still lack columns,
                // so the structure is defined first.
                if (dtComponentSelected.Rows.Count == 0)
                {
                    DefineTableStructure(dtComponentSelected);
                    IsAlreadyAdded = false;
                }
                else
                {
                    // A row is added only if the product is not yet in the table and its group is
                    // below MaxQuantity.
                    if (dtComponentSelected.Select("ProductId=" + Convert.ToInt32(SelectedTreeNode.Tag)).Length == 0
                         && !CheckMaxQuantityLimitReached(SelectedTreeNode))
                    {
                        IsAlreadyAdded = false;
                    }
                }
                if (!IsAlreadyAdded)
                {
                    DataRow drComponent;
                    drComponent = dtComponentSelected.NewRow();
                    // ProductID comes from the node Tag, which holds the catalog ProductID as a
                    // string.
                    drComponent["ProductID"] = Convert.ToInt32(SelectedTreeNode.Tag);
                    drComponent["Description"] = SelectedTreeNode.Text;
                    // A leaf always has a parent here, because root nodes in this catalog have
                    // children.
                    drComponent["ParentProductID"] = Convert.ToInt32(SelectedTreeNode.Parent.Tag);
                    // ComponentType is taken from the parent node's Name here, while rows seeded
                    // at load take the parent's Description.
                    drComponent["ComponentType"] = SelectedTreeNode.Parent.Name;
                    dtComponentSelected.Rows.Add(drComponent);
                    // Re-assigning the data source refreshes the grid so the new row is displayed.
                    rgvComponent.DataSource = dtComponentSelected;
                    // Passing true also adds the product to LineItemBL and recomputes node
                    // availability.
                    SetSelectedTreeNodeProperties(SelectedTreeNode, true);
                    //Flag for remove component confirmation status (YES or No): true if 'Yes' false if 'No'
                    CommonShared.IsRemoveComponent = true;
                }
            }
        }

        /// <summary>
        /// Remove Component from Selected Component Split Butting.
        /// </summary>
        /// <param name="ProductId"></param>
        /// <param name="NeedConfirmation"></param>
        private void RemoveComponent(int ProductId, bool NeedConfirmation)
        {

            // If the product is not in the grid table, nothing happens and IsRemoveComponent is
            // left unchanged.
            DataRow drComponent = dtComponentSelected.Select("ProductId=" + (ProductId)).FirstOrDefault();
            if (drComponent != null)
            {
                // Matches nodes whose integer Tag equals the product ID; only the first match is
                // used below.
                Predicate<RadTreeNode> match = delegate (RadTreeNode node)
                {
                    if (!(Convert.ToInt32(node.Tag) == ProductId))
                    {
                        return false;
                    }
                    return true;
                };


                // If no tree node has this product, the row is left in place.
                RadTreeNode[] trvNode = trvComponentList.FindNodes(match);
                if (trvNode.Length > 0)
                {
                    RadTreeNode ParentTreeNode = trvNode[0];
                    // Rows added during this dialog were pushed into the line item on add, but
                    // here they only leave the grid and the tree; the close and OK passes remove
                    // them from the line item.
                    if (!Convert.ToBoolean(drComponent["IsAlreadyInSpec"]))
                    {
                        RefreshGridViewDataSource(drComponent);
                        ResetTreeNode(ParentTreeNode);
                    }
                    else
                    {
                        // Existing components need confirmation only when the caller asks for it
                        // and the active profile has ConfirmOnDeletion set.
                        if (NeedConfirmation)
                        {
                            if (CommonBL.ActiveProfile.ConfirmOnDeletion)
                            {
                                // Yes removes the component; No and Cancel both keep it.
                                DialogResult dialogResult1 = RadMessageBox.Show(CommonShared.Translate("Do you want to remove") + " '" + ParentTreeNode.Text + "' ?", CommonShared.AppTitle, MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                                if (dialogResult1 == DialogResult.Yes)
                                {
                                    RemoveComponentFromLineItem(ProductId, drComponent, ParentTreeNode);
                                    //Flag for remove component confirmation status (YES or No): true if 'Yes' false if 'No'
                                    CommonShared.IsRemoveComponent = true;
                                }
                                else
                                {
                                    // The flag records that the user declined, for code elsewhere
                                    // that reads CommonShared.IsRemoveComponent.
                                    CommonShared.IsRemoveComponent = false;
                                }
                            }
                            else
                            {
                                // When the profile does not ask for confirmation, the removal goes
                                // ahead and counts as confirmed.
                                RemoveComponentFromLineItem(ProductId, drComponent, ParentTreeNode);
                                CommonShared.IsRemoveComponent = true;
                            }
                        }
                        else
                        {
                            // Callers pass false after their own dialog, so the removal goes ahead
                            // without asking again.
                            RemoveComponentFromLineItem(ProductId, drComponent, ParentTreeNode);
                            CommonShared.IsRemoveComponent = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RemoveComponentFromLineItem
        /// </summary>
        /// <param name="ProductId">ProductId</param>
        /// <param name="dr">dr</param>
        /// <param name="TreeNode">TreeNode</param>
        private void RemoveComponentFromLineItem(int ProductId, DataRow dr, RadTreeNode TreeNode)
        {
            // The flag is raised before the spec change and the removal and lowered at the end, so
            // both happen while it is set.
            LineItemBL.SupperessSpecoutRule = true;
            // The component is looked up by product ID before its removal further down.
            if (LineItemBL.Components[ProductId].TypeID == (int)ProductType.Actuators)
            {
                // Removing an actuator while the line item has a valve model resets the
                // PositionerMandatory spec; 0 and -1 from GetComponentIdOfCompType both mean there
                // is no valve model.
                int componentID = LineItemBL.GetComponentIdOfCompType((int)ProductType.ValvesModel);
                if (componentID != 0 && componentID != -1)
                {
                    // A locked spec keeps its value; otherwise it is set to the value of the first
                    // entry in its option set.
                    if (LineItemBL.SpecSet[CommonShared.Attributes.PositionerMandatory].Status != CommonShared.SpecStatus.Locked)
                    {
                        LineItemBL.SpecSet[CommonShared.Attributes.PositionerMandatory].ValueId = LineItemBL.SpecSet[CommonShared.Attributes.PositionerMandatory].SpecOptionSet[0].ValueId;
                    }
                }
            }
            // The line item change happens before the grid and tree updates, so the global change
            // flag is set first.
            LineItemBL.Components.Remove(LineItemBL.Components[ProductId]);
            // Tells the rest of the application that the line item's components changed.
            CommonShared.IsComponentChangeInLineItem = true;
            // The grid row is removed after the line item entry, using the same DataRow the caller
            // found.
            RefreshGridViewDataSource(dr);
            ResetTreeNode(TreeNode);

            LineItemBL.SupperessSpecoutRule = false;
        }

        /// <summary>
        /// RefreshGridViewDataSource
        /// </summary>
        /// <param name="dr">dr</param>
        private void RefreshGridViewDataSource(DataRow dr)
        {
            dtComponentSelected.AcceptChanges();
            dtComponentSelected.Rows.Remove(dr);
            // Re-assigning the table refreshes the grid after the row has been removed.
            rgvComponent.DataSource = dtComponentSelected;
        }

        /// <summary>
        /// ResetTreeNode
        /// </summary>
        /// <param name="pTreeNode">pTreeNode</param>
        private void ResetTreeNode(RadTreeNode pTreeNode)
        {
            if (!Convert.ToBoolean(((System.Data.DataRowView)(pTreeNode.DataBoundItem))["IsSelectable"]))
            {
                pTreeNode.Enabled = true;
            }
            else
            {
                pTreeNode.Enabled = false;
            }
            // Black text, an empty tooltip and a regular font undo the "already added" look from
            // SetSelectedTreeNodeProperties.
            pTreeNode.ForeColor = Color.Black;
            pTreeNode.ToolTipText = string.Empty;
            pTreeNode.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            // Root nodes are not part of the availability recompute; for every other node it runs
            // after the reset.
            if (pTreeNode.Parent != null)
            {
                GetRootNode(pTreeNode);
                EnableDisableproductDataDriven();
            }
        }

        #endregion

        #region General

        /// <summary>
        /// Rebuilds node availability in two passes: first re-enable the selectable catalog, then
        /// apply restrictions from each product in the grid. Resetting first means that
        /// restrictions from a removed component disappear: if A excludes B and A is removed, pass
        /// one re-enables B and pass two no longer disables it.
        /// </summary>
        private void EnableDisableproductDataDriven()
        {
            try
            {
                // Only top-level nodes are visited directly; EnableChilds reaches their
                // descendants.
                foreach (RadTreeNode RadTreeNode in trvComponentList.Nodes)
                {
                    if (Convert.ToBoolean(((System.Data.DataRowView)(RadTreeNode.DataBoundItem))["IsSelectable"]))
                    {
                        RadTreeNode.Enabled = true;
                        RadTreeNode.ForeColor = Color.Black;
                        RadTreeNode.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                        EnableChilds(RadTreeNode);

                    }
                }

                // The second pass runs for each product currently in the grid.
                foreach (GridViewRowInfo Row in rgvComponent.Rows)
                {
                    try
                    {

                        // The product ID is captured in a local so the lambdas below compare
                        // against a fixed value.
                        int SelectedProd = Convert.ToInt32(Row.Cells["colProductID"].Value);
                        RadTreeNode trvNode = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == SelectedProd).FirstOrDefault();

                        // Disabling a node that is already in the grid stops it from being added
                        // again; the bold font keeps the "already added" look.
                        if (trvNode != null)
                        {
                            trvNode.Enabled = false;
                            trvNode.ForeColor = Color.Black;
                            trvNode.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                        }

                        // CommonBL returns the product IDs that cannot be combined with
                        // SelectedProd; each matching node and all its descendants are greyed and
                        // disabled.
                        foreach (int invalidProd in CommonBL.GetInvalidProductValidationfromTable(SelectedProd))
                        {
                            RadTreeNode trvInvalidNode = trvComponentList.FindNodes(_Node => Convert.ToInt32(_Node.Tag) == invalidProd).FirstOrDefault();

                            if (trvInvalidNode != null)
                            {
                                trvInvalidNode.Enabled = false;
                                trvInvalidNode.ForeColor = Color.Gray;
                                trvInvalidNode.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                                DisableChilds(trvInvalidNode);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// EnableDisableSiblingNodes
        /// </summary>
        /// <param name="ParentTreeNode">ParentTreeNode</param>
        /// <param name="IsEnable">IsEnable</param>
        private void EnableDisableSiblingNodes(RadTreeNode ParentTreeNode, bool IsEnable)
        {
            //Default values NoPositioner & NoActuator are set in Positioner and Actuator respectively. 
            //Due to these linear and rotary enabling and disabling logic gets affected.
            if (IsEnable)
            {
                if (Convert.ToBoolean(((System.Data.DataRowView)(ParentTreeNode.DataBoundItem))["IsSelectable"]))
                {
                    ParentTreeNode.Enabled = true;
                }
                else
                {
                    ParentTreeNode.Enabled = false;
                }
            }
            else //For disabling mode always disable
            {
                ParentTreeNode.Enabled = IsEnable;
            }

            if (ParentTreeNode.ToolTipText.Trim() != string.Empty)
            {
                ParentTreeNode.ForeColor = Color.Black;
                ParentTreeNode.Font = new Font("Segoe UI", 9, FontStyle.Bold);
            }
            else
            {
                if (IsEnable)
                {
                    ParentTreeNode.ForeColor = Color.Black;
                }
                else
                {
                    ParentTreeNode.ForeColor = Color.Gray;
                }
                ParentTreeNode.Font = new Font("Segoe UI", 9, FontStyle.Regular);
            }

            if (ParentTreeNode.Nodes != null)
            {
                foreach (RadTreeNode Node in ParentTreeNode.Nodes)
                {
                    EnableDisableSiblingNodes(Node, IsEnable);
                }
            }
        }

        /// <summary>
        /// Add Component to Line Item
        /// </summary>
        /// <param name="pProductID"></param>
        private void AddComponentToLineItem(int pProductID)
        {
            // Adds a product to the line item unless it is already there, and reports the result
            // through the shared CommonShared flags.
            bool isComponentIDValid;

            // With no line item, nothing is added.
            if (LineItemBL != null)
            {
                isComponentIDValid = false;

                // A product the line item already holds is skipped, so repeated calls from OK and
                // from add are harmless.
                isComponentIDValid = LineItemBL.Components.Any(compo => compo.ProductId == pProductID);
                if (!isComponentIDValid)
                {
                    // The template-based add returns a status that controls which flags are set
                    // below.
                    CommonShared.ActionStatus ActionStatus = LineItemBL.Components.AddUsingTemplate(LineItemBL, pProductID);

                    switch (ActionStatus)
                    {
                        // None and Warning leave all flags unchanged.
                        case CommonShared.ActionStatus.None: break;
                        case CommonShared.ActionStatus.Warning: break;
                        // A successful change sets the general change flag, plus a type-specific
                        // flag when the product now fills the valve-model or actuator slot of the
                        // line item.
                        case CommonShared.ActionStatus.Modified:
                            CommonShared.IsComponentChangeInLineItem = true;
                            // The line item's valve-model component ID is compared with the new
                            // product, so the flag is set only when the added product is the valve
                            // model.
                            if (LineItemBL.GetComponentIdOfCompType((int)ProductType.ValvesModel) == pProductID)
                            {
                                CommonShared.IsValveModelChanged = true;
                            }

                            if (LineItemBL.GetComponentIdOfCompType((int)ProductType.Actuators) == pProductID)
                            {
                                CommonShared.IsActuatorChanged = true;
                            }
                            break;
                        // On a conflict the user is warned, and the change flag is still set
                        // because the component list was touched.
                        case CommonShared.ActionStatus.Conflict:
                            RadMessageBox.Show(CommonShared.Translate("One or more attributes for a component being added, does not have any valid options due to existing component attribute selections."), CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                            CommonShared.IsComponentChangeInLineItem = true; break;
                    }
                }
            }

        }

        #endregion

        #endregion Methods

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: the container is released only on an explicit dispose, and the
            // base form always gets the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the grid has four text columns, with colProductID and
        /// colComponentParentID hidden. Multi-select is on, which enables the bulk-remove branch,
        /// and add, edit and delete are off, so the grid changes only through this form's handlers.
        /// All event handlers, including Load and FormClosing, are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Component));
            this.rgvComponent = new Telerik.WinControls.UI.RadGridView();
            this.rbtnAddComponent = new Telerik.WinControls.UI.RadButton();
            this.rbtnRemoveComponent = new Telerik.WinControls.UI.RadButton();
            this.rbtnOK = new Telerik.WinControls.UI.RadButton();
            this.trvComponentList = new Telerik.WinControls.UI.RadTreeView();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            ((System.ComponentModel.ISupportInitialize)(this.rgvComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvComponent.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnRemoveComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvComponentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rgvComponent
            // 
            this.rgvComponent.Location = new System.Drawing.Point(447, 6);
            this.rgvComponent.MasterTemplate.AllowAddNewRow = false;
            this.rgvComponent.MasterTemplate.AllowDeleteRow = false;
            this.rgvComponent.MasterTemplate.AllowEditRow = false;
            this.rgvComponent.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.FieldName = "ComponentType";
            gridViewTextBoxColumn1.HeaderText = "Type";
            gridViewTextBoxColumn1.Name = "colComponentType";
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn2.FieldName = "Description";
            gridViewTextBoxColumn2.HeaderText = "Component";
            gridViewTextBoxColumn2.Name = "colComponentName";
            gridViewTextBoxColumn2.Width = 240;
            gridViewTextBoxColumn3.FieldName = "ProductID";
            gridViewTextBoxColumn3.HeaderText = "ProductID";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "colProductID";
            gridViewTextBoxColumn4.FieldName = "ParentProductID";
            gridViewTextBoxColumn4.HeaderText = "ComponentParentID";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.Name = "colComponentParentID";
            this.rgvComponent.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4});
            this.rgvComponent.MasterTemplate.MultiSelect = true;
            this.rgvComponent.Name = "rgvComponent";
            this.rgvComponent.ShowGroupPanel = false;
            this.rgvComponent.Size = new System.Drawing.Size(359, 472);
            this.rgvComponent.TabIndex = 1;
            this.rgvComponent.Text = "radGridView2";
            this.rgvComponent.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvComponent_CellDoubleClick);
            this.rgvComponent.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.rgvComponent_ContextMenuOpening);
            this.rgvComponent.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.rgvComponent_DataBindingComplete);
            // 
            // rbtnAddComponent
            // 
            this.rbtnAddComponent.Location = new System.Drawing.Point(327, 142);
            this.rbtnAddComponent.Name = "rbtnAddComponent";
            this.rbtnAddComponent.Size = new System.Drawing.Size(110, 24);
            this.rbtnAddComponent.TabIndex = 2;
            this.rbtnAddComponent.Text = ">";
            this.rbtnAddComponent.Click += new System.EventHandler(this.rbtnAddComponent_Click);
            // 
            // rbtnRemoveComponent
            // 
            this.rbtnRemoveComponent.Location = new System.Drawing.Point(327, 184);
            this.rbtnRemoveComponent.Name = "rbtnRemoveComponent";
            this.rbtnRemoveComponent.Size = new System.Drawing.Size(110, 24);
            this.rbtnRemoveComponent.TabIndex = 3;
            this.rbtnRemoveComponent.Text = "<";
            this.rbtnRemoveComponent.Click += new System.EventHandler(this.rbtnRemoveComponent_Click);
            // 
            // rbtnOK
            // 
            this.rbtnOK.Location = new System.Drawing.Point(327, 226);
            this.rbtnOK.Name = "rbtnOK";
            this.rbtnOK.Size = new System.Drawing.Size(110, 24);
            this.rbtnOK.TabIndex = 4;
            this.rbtnOK.Text = "OK";
            this.rbtnOK.Click += new System.EventHandler(this.rbtnOK_Click);
            // 
            // trvComponentList
            // 
            this.trvComponentList.EnableKineticScrolling = true;
            this.trvComponentList.FullRowSelect = false;
            this.trvComponentList.HotTracking = false;
            this.trvComponentList.Location = new System.Drawing.Point(7, 6);
            this.trvComponentList.Name = "trvComponentList";
            this.trvComponentList.ShowLines = true;
            this.trvComponentList.ShowNodeToolTips = true;
            this.trvComponentList.Size = new System.Drawing.Size(310, 472);
            this.trvComponentList.SpacingBetweenNodes = -1;
            this.trvComponentList.TabIndex = 5;
            this.trvComponentList.Text = "Component List";
            this.trvComponentList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvComponentList_KeyDown);
            this.trvComponentList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.trvComponentList_MouseDoubleClick);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.trvComponentList);
            this.radPanel1.Controls.Add(this.rgvComponent);
            this.radPanel1.Controls.Add(this.rbtnOK);
            this.radPanel1.Controls.Add(this.rbtnAddComponent);
            this.radPanel1.Controls.Add(this.rbtnRemoveComponent);
            this.radPanel1.Location = new System.Drawing.Point(2, 2);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(812, 484);
            this.radPanel1.TabIndex = 6;
            // 
            // Component
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 489);
            this.Controls.Add(this.radPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Component";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Component";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Component_FormClosing);
            this.Load += new System.EventHandler(this.Component_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rgvComponent.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnAddComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnRemoveComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvComponentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
