/*
 * Shows a dialog for one invalid option of a spec, with its grid bound to the line item's shared
 * dtConflictResolution table. Load titles the window, binds the table and reveals the action
 * buttons only in debug mode. Compare rebuilds that table by pairing each spec in SpecSet with its
 * same-product, same-attribute spec in SpecSet_Conflict and adding a row wherever the current
 * value is not a valid option there. After each binding, rows not flagged as UI attributes are
 * hidden. Clear and Set hand the work to the Spec, flag the line item for a specification-details
 * reload and close the form.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using BL.Common;
using System.Data;
using Shared;
using BL.CPQ;
using AL.Common;

namespace AL.CPQ.Forms
{
    public partial class ConflictManagement
        : ModalForm
    {
        SpecOption InvalidSpecOption;
        Spec Spec;
        LineItemBL LineItemBL;
        /// <summary>
        /// The spec and line item are taken from the option before InitializeComponent, so Load can
        /// use them; the explicit cast requires the option's Spec to be a Spec.
        /// </summary>
        public ConflictManagement(SpecOption pInvalidSpecOption)
        {
            InvalidSpecOption = pInvalidSpecOption;
            Spec = (Spec)pInvalidSpecOption.Spec;
            LineItemBL = Spec.LineItemBL;

            InitializeComponent();
        }

        private void ConflictManagement_Load(object sender, EventArgs e)
        {
            // The component name is looked up by the spec's ProductId, so LineItemBL.Components
            // needs an entry for that id.
            Text = "Conflict Management : " + CommonShared.Translate(Spec.AttribStr) + " - " + CommonShared.Translate(InvalidSpecOption.ValueStr) + " (Project:-" + LineItemBL.ProjectBL.ProjectName + " /Tag:-" + LineItemBL.Tag + " /Component:-" + LineItemBL.Components[Spec.ProductId].ComponentName + ")";
            rgvClearConflictAttributeList.DataSource = LineItemBL.dtConflictResolution;
            rgbClearConflict.Visible = true;
            btnClearConflict.Visible = false;
            btnCompare.Visible = false;
            // Outside debug mode the Compare, Clear and Set buttons stay hidden, leaving the user
            // only the table and Close.
            if (CommonShared.IsDebugMode == true)
            {
                btnCompare.Visible = true;
                btnClearConflict.Visible = true;
                btnClearConflict.Visible = true;
                btnSetValues.Visible = true;
            }
            // Enabled state is set whatever the visibility, so it only has an effect once debug
            // mode has shown the buttons.
            if (SelectionDetails.isNonEditable == false)
            {
                btnClearConflict.Enabled = true;
                btnSetValues.Enabled = true;
            }
            else
            {
                btnClearConflict.Enabled = false;
                btnSetValues.Enabled = false;
            }
        }
        private void btnClearConflict_Click(object sender, EventArgs e)
        {
            DialogResult confirm = RadMessageBox.Show("Do you want to Clear Conflict(s)?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Info);
            if (confirm == DialogResult.Yes)
            {
                Cursor.Current = Cursors.AppStarting;
                Spec.ClearConflict(Spec, InvalidSpecOption.ValueId);
                // The reload flag is set after the spec change so the specification details get
                // rebuilt from the changed state.
                LineItemBL.SpecificationDetailsReloadRequired = true;
                Cursor.Current = Cursors.Default;
                this.Close();
            }
        }

        private void btnSetValues_Click(object sender, EventArgs e)
        {
            DialogResult confirm = RadMessageBox.Show("Do you want to Clear Conflict(s) && Set Value(s)?", CommonShared.AppTitle, MessageBoxButtons.YesNo, RadMessageIcon.Info);
            if (confirm == DialogResult.Yes)
            {
                Cursor.Current = Cursors.AppStarting;
                Spec.SetValues(Spec, InvalidSpecOption.ValueId);
                LineItemBL.SpecificationDetailsReloadRequired = true;
                Cursor.Current = Cursors.Default;
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs after every rebind, including the one at the end of Compare; hidden rows stay in
        /// the table.
        /// </summary>
        private void rgvClearConflictAttributeList_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            foreach (GridViewRowInfo row in rgvClearConflictAttributeList.Rows)
            {
                if (Convert.ToBoolean(row.Cells["colIsUIAttribute"].Value) == true)
                {
                    row.IsVisible = true;
                }
                else
                {
                    row.IsVisible = false;
                }
            }
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            // Clearing the shared table first makes each Compare start fresh instead of appending
            // duplicate rows.
            LineItemBL.dtConflictResolution.Clear();
            ISpec PreferredSpec;
            ISpecOption PreferredSpecOption;
            foreach (Spec LineItemOriginalSpec in LineItemBL.SpecSet)
            {
                PreferredSpec = LineItemBL.SpecSet_Conflict.Where(_spec => _spec.ProductId == LineItemOriginalSpec.ProductId && _spec.AttribId == LineItemOriginalSpec.AttribId).FirstOrDefault();
                // A ValueId of 0 means no value is chosen, so nothing can conflict and the
                // counterpart is zeroed too. Example: original ValueId 12, counterpart options {12
                // invalid, 15 valid}: the counterpart takes 15 and a 12→15 row is added. If no
                // option is valid, no row is added.
                if (LineItemOriginalSpec.ValueId != 0)
                {
                    if (PreferredSpec.SpecOptionSet.Any(tsp => tsp.ValueId == LineItemOriginalSpec.ValueId && tsp.isValid) == false)
                    {
                        PreferredSpecOption = PreferredSpec.SpecOptionSet.Where(_so => _so.isValid).FirstOrDefault();
                        if (PreferredSpecOption != null)
                        {
                            PreferredSpec.ValueId = PreferredSpecOption.ValueId;
                            AddConflictResolutionRow(LineItemOriginalSpec, PreferredSpec);
                        }
                    }
                }
                else
                {
                    PreferredSpec.ValueId = 0;
                }
            }
            rgvClearConflictAttributeList.DataSource = LineItemBL.dtConflictResolution;
        }

        /// <summary>
        /// The preferred value id must be set on pPreferredSpec before the call; after copying it,
        /// the method resets that ValueId to 0.
        /// </summary>
        private void AddConflictResolutionRow(Spec psExistingSpec, ISpec pPreferredSpec)
        {
            DataRow NewRow = LineItemBL.dtConflictResolution.NewRow();
            NewRow["ComponentId"] = pPreferredSpec.ProductId;
            NewRow["Component"] = CommonShared.GetString(pPreferredSpec.ProductId);
            NewRow["AttributeId"] = pPreferredSpec.AttribId;
            NewRow["Attribute"] = ((Spec)pPreferredSpec).AttribStr;
            NewRow["ExistingValueId"] = psExistingSpec.ValueId;
            NewRow["ExistingValue"] = psExistingSpec.ValueStr;
            NewRow["PreferredValueId"] = pPreferredSpec.ValueId;
            NewRow["PreferredValue"] = CommonShared.GetString(pPreferredSpec.ValueId);
            NewRow["Status"] = psExistingSpec.Status;
            NewRow["IsSpecial"] = psExistingSpec.IsSpecial;
            NewRow["IsSimilarTo"] = psExistingSpec.IsSimilarTo;
            NewRow["OtherText"] = psExistingSpec.Other;
            NewRow["IsUIAttribute"] = psExistingSpec.IsUIAttribute;
            LineItemBL.dtConflictResolution.Rows.Add(NewRow);
            pPreferredSpec.ValueId = 0;
        }
    }
}
