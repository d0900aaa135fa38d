using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BL.Common;
using BL.CPQ;
using Shared;
using Telerik.WinControls.UI;
using UOMConversion;

namespace AL.CPQ.Forms
{
    public partial class Lineitems
    {
        #region Handlers of the line item preferences page

        /// <summary>
        /// The velocity units shown before the latest change, so a limit can be converted from
        /// them. 0 until the first unit is set, which is then taken as it is.
        /// </summary>
        private long liquidVelocityUnitShown;
        private long flashingVelocityUnitShown;
        private long cavitatingVelocityUnitShown;

        /// <summary>
        /// An input that the sizing reads has changed: outside of loading, the shown results are
        /// cleared and a new calculation is asked for.
        /// </summary>
        private void FlagCalculateRequired()
        {
            if (!ISLoad)
            {
                LineItemBL.IsCalculateClicked = true;
                CheckServiceConditionExist();
            }
        }

        /// <summary>
        /// Converts the number in a limit box from one velocity unit to another, keeping the box
        /// as it is when it holds no number or either unit is unknown.
        /// </summary>
        private static void ConvertVelocityText(RadTextBox textBox, long fromUnit, long toUnit)
        {
            double value;
            if (fromUnit <= 0 || toUnit <= 0 || fromUnit == toUnit || !double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return;
            }
            textBox.Text = Convert.ToString(Convert.ToDouble(CommonBL.UnitValueFormat(UnitConversion.ConvertVelocity(value, fromUnit, toUnit))));
        }

        private void ddlLiquidVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlLiquidVelocityUOM.SelectedValue == null)
            {
                return;
            }
            long unit = Convert.ToInt64(ddlLiquidVelocityUOM.SelectedValue);
            ConvertVelocityText(txtLiquidVelocityLimit, liquidVelocityUnitShown, unit);
            liquidVelocityUnitShown = unit;
            // The flashing limit is a liquid velocity too and follows the liquid unit.
            ddlFlashingVelocityUOM.SelectedValue = Convert.ToInt32(unit);
            FlagCalculateRequired();
        }

        private void ddlFlashingVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlFlashingVelocityUOM.SelectedValue == null)
            {
                return;
            }
            long unit = Convert.ToInt64(ddlFlashingVelocityUOM.SelectedValue);
            ConvertVelocityText(txtFlashingVelocityLimit, flashingVelocityUnitShown, unit);
            flashingVelocityUnitShown = unit;
        }

        private void ddlCavitatingVelocityUOM_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlCavitatingVelocityUOM.SelectedValue == null)
            {
                return;
            }
            long unit = Convert.ToInt64(ddlCavitatingVelocityUOM.SelectedValue);
            ConvertVelocityText(txtCavitatingVelocityLimit, cavitatingVelocityUnitShown, unit);
            cavitatingVelocityUnitShown = unit;
            FlagCalculateRequired();
        }

        private void ddlDensity_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlDensity.SelectedValue != null)
            {
                LineItemBL.DensityUnit = Convert.ToInt32(ddlDensity.SelectedValue);
            }
            FlagCalculateRequired();
        }

        /// <summary>
        /// A velocity limit or tolerance was edited.
        /// </summary>
        private void TextBoxValue_TextChanged(object sender, EventArgs e)
        {
            FlagCalculateRequired();
        }

        private void txtMaxNoiseDBA_TextChanged(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(txtMaxNoiseDBA.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                LineItemBL.ServiceConditions.maxAllowableNoise = value;
            }
            FlagCalculateRequired();
        }

        private void txtadditinalAttenuation_TextChanged(object sender, EventArgs e)
        {
            FlagCalculateRequired();
        }

        /// <summary>
        /// An emptied attenuation box is read as no attenuation.
        /// </summary>
        private void txtadditinalAttenuation_Leave(object sender, EventArgs e)
        {
            if (txtadditinalAttenuation.Text.Trim() == string.Empty || txtadditinalAttenuation.Text.Trim() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                txtadditinalAttenuation.Text = CommonBL.SetCommonFormat(0.0);
            }
        }

        private void txtadditinalAttenuation_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalKeyPress(sender, e);
        }

        private void txtMaxVelocity_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalKeyPress(sender, e);
        }

        private void txtMaxGasVelocity_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalKeyPress(sender, e);
        }

        #endregion

        #region Handlers of the design data and actuator inputs

        private void txtMaxPress_TextChanged(object sender, EventArgs e)
        {
            FlagCalculateRequired();
        }

        private void txtMinPress_TextChanged(object sender, EventArgs e)
        {
            FlagCalculateRequired();
        }

        private void txtMaxTemp_TextChanged(object sender, EventArgs e)
        {
            FlagCalculateRequired();
        }

        private void txtMinTemp_TextChanged(object sender, EventArgs e)
        {
            FlagCalculateRequired();
        }

        /// <summary>
        /// Keeps the shut-off unit in force before the change, so the value can be converted.
        /// </summary>
        private void radDrpShutOffUnit_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if (radDrpShutOffUnit.SelectedValue != null)
            {
                ShutOffUnitprevious = Convert.ToInt64(radDrpShutOffUnit.SelectedValue);
            }
        }

        /// <summary>
        /// Shows the shut-off pressure in the newly chosen unit and keeps it for the actuator
        /// sizing.
        /// </summary>
        private void radDrpShutOffUnit_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (radDrpShutOffUnit.SelectedValue == null)
            {
                return;
            }
            long unit = Convert.ToInt64(radDrpShutOffUnit.SelectedValue);
            double shutOff;
            if (ShutOffUnitprevious > 0 && ShutOffUnitprevious != unit && double.TryParse(txtShutOff.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out shutOff))
            {
                txtShutOff.Text = Convert.ToString(Math.Round(UnitConversion.ConvertPressure(shutOff, ShutOffUnitprevious, unit), 4));
                CommonShared.ShutOffPressure = Math.Round(UnitConversion.ConvertPressure(shutOff, ShutOffUnitprevious, unit), 4);
            }
            CommonShared.ShutOffPressureUnit = unit;
            ShutOffUnitprevious = unit;
        }

        /// <summary>
        /// An emptied safety factor goes back to 1; the total torque with the safety factor is
        /// worked out again and the actuator is sized with it.
        /// </summary>
        private void radTxtSafetyFactor_Leave(object sender, EventArgs e)
        {
            if (radTxtSafetyFactor.Text.Trim() == string.Empty)
            {
                radTxtSafetyFactor.Text = "1";
            }
            double safetyFactor;
            double torque;
            string torqueText = txtTotalTorque.Text == "" ? radTxtReqTorque.Text : txtTotalTorque.Text;
            if (double.TryParse(radTxtSafetyFactor.Text, out safetyFactor) && double.TryParse(torqueText, out torque))
            {
                radTxtTotTorqueWSF.Text = Convert.ToString(torque * safetyFactor);
                if (!ISLoad && radTxtTotTorqueWSF.Text != "0")
                {
                    ActuatorCal();
                }
            }
        }

        private void radTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalKeyPress(sender, e);
        }

        private void radTxtPortSize_SRV_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalKeyPress(sender, e);
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalKeyPress(sender, e);
        }

        private void radTbItemNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            DigitKeyPress(e);
        }

        private void radTbSeqNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            DigitKeyPress(e);
        }

        /// <summary>
        /// Lets through digits, control keys and one decimal separator.
        /// </summary>
        private static void DecimalKeyPress(object sender, KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            Control box = sender as Control;
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }
            if ((e.KeyChar.ToString() == separator || e.KeyChar == '.') && (box == null || (!box.Text.Contains(separator) && !box.Text.Contains("."))))
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Lets through digits and control keys only.
        /// </summary>
        private static void DigitKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Binds the drop-down list of a spec option grid cell when it is pressed, so its options
        /// are there when it opens. A right click marks the option under the pointer for the
        /// list's Find Conflict menu.
        /// </summary>
        private void dropDown_MouseDown(object sender, MouseEventArgs e)
        {
            RadDropDownListElement dropDown = sender as RadDropDownListElement;
            if (dropDown != null && e.Button == MouseButtons.Right)
            {
                RadListDataItem pointed = dropDown.Items.FirstOrDefault(i => i.Active);
                LastRightClickedSpecOption = pointed == null ? null : pointed.DataBoundItem as SpecOption;
                return;
            }
            if (dropDown != null && !dropDown.IsPopupOpen && dropDown.Items.Count > 0)
            {
                dropDown.ShowPopup();
            }
        }

        /// <summary>
        /// A specification option chosen in one of the page's own lists (not the spec grid) is
        /// written to its spec; the spec set changed, so a new calculation is asked for.
        /// </summary>
        private void csSpecOptionChange(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            AL.Common.DraviNo.CsSpecOptionList list = sender as AL.Common.DraviNo.CsSpecOptionList;
            if (list == null || list.Spec == null || list.SelectedValue == null)
            {
                return;
            }
            int valueId = Convert.ToInt32(list.SelectedValue);
            if (list.Spec.ValueId != valueId)
            {
                list.Spec.ValueId = valueId;
                list.Spec.Status = CommonShared.SpecStatus.User_Selected;
                FlagCalculateRequired();
            }
        }

        #endregion

        #region Handlers of the spec set grid

        /// <summary>
        /// Rows of attributes that carry a colour of their own are drawn in it.
        /// </summary>
        private void rgvSpecSet_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            Spec spec = e.RowElement.RowInfo == null ? null : e.RowElement.RowInfo.DataBoundItem as Spec;
            if (spec != null && spec.AttributeColor != 0)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.BackColor = Color.FromArgb(spec.AttributeColor | unchecked((int)0xFF000000));
            }
            else
            {
                e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.RowElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        private void rgvSpecSet_Resize(object sender, EventArgs e)
        {
            rgvSpecSet.MasterTemplate.Refresh();
        }

        /// <summary>
        /// Groups the valve and actuator attributes by their group id.
        /// </summary>
        private void rgvSpecSet_CustomGrouping(object sender, GridViewCustomGroupingEventArgs e)
        {
            e.GroupKey = Convert.ToInt32(e.Row.Cells["GroupNameID"].Value);
            e.Handled = true;
        }

        /// <summary>
        /// The header of an attribute group shows the group's name.
        /// </summary>
        private void rgvSpecSet_GroupSummaryEvaluate(object sender, GroupSummaryEvaluationEventArgs e)
        {
            DataTable groups = CommonBL.GetGroupUINameFromGroupName();
            int groupId = Convert.ToInt32(e.Value);
            DataRow group = groups == null ? null : groups.Select("GroupNameID = " + groupId).FirstOrDefault();
            if (group != null)
            {
                e.FormatString = Convert.ToString(group["GroupUIName"]).Replace("{", "{{").Replace("}", "}}");
            }
        }

        #endregion

        #region Handlers of the costing page

        private void rgvLineItemCosting_CellClick(object sender, GridViewCellEventArgs e)
        {
            PurchsingCostUI();
        }

        private void rgvLineItemCosting_Click(object sender, EventArgs e)
        {
            PurchsingCostUI();
        }

        /// <summary>
        /// A quote value typed into a part row is kept on that part and the totals are summed
        /// again.
        /// </summary>
        private void rgvLineItemCosting_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column == null || e.Row == null || e.Column.Name != "QuoteValue")
            {
                return;
            }
            LineItemCosting costing = e.Row.DataBoundItem as LineItemCosting;
            if (costing != null)
            {
                costing.QuoteValue = Convert.ToString(e.Value);
            }
            UpdateCostingGroupBoxText();
        }

        /// <summary>
        /// Group rows of the costing grid are written in bold.
        /// </summary>
        private void rgvLineItemCosting_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.RowInfo is GridViewGroupRowInfo)
            {
                e.CellElement.Font = new Font(e.CellElement.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Groups the costing rows by their component type.
        /// </summary>
        private void rgvLineItemCosting_CustomGrouping(object sender, GridViewCustomGroupingEventArgs e)
        {
            e.GroupKey = Convert.ToInt32(e.Row.Cells["ComponentType"].Value);
            e.Handled = true;
        }

        /// <summary>
        /// The header of a costing group shows the component type with its quote total, as
        /// GroupingLabels wrote it.
        /// </summary>
        private void rgvLineItemCosting_GroupSummaryEvaluate(object sender, GroupSummaryEvaluationEventArgs e)
        {
            if (dtComponentType == null)
            {
                return;
            }
            int componentType = Convert.ToInt32(e.Value);
            DataRow type = dtComponentType.Select("ProductID = " + componentType).FirstOrDefault();
            if (type != null)
            {
                e.FormatString = Convert.ToString(type["Description"]).Replace("{", "{{").Replace("}", "}}");
            }
        }

        private void Txb_TotQuatVal_TextChanged(object sender, EventArgs e)
        {
            Txb_MarkUpChange();
        }

        private void radtxtboxotherAdderTotalCosting_TextChanged(object sender, EventArgs e)
        {
            Txb_MarkUpChange();
        }

        /// <summary>
        /// The quote total of the parts and adders is shown in AdderQuateTotal.
        /// </summary>
        private void AdderQuateTotal_TextChanged(object sender, EventArgs e)
        {
            double quote = CellReturnValue(Txb_TotQuatVal.Text) + CellReturnValue(radtxtboxotherAdderTotalCosting.Text);
            if (CellReturnValue(AdderQuateTotal.Text) != quote)
            {
                AdderQuateTotal.Text = quote.ToString("0.00");
            }
        }

        /// <summary>
        /// The mark-up percentage is kept on the line item and the prices follow it. An emptied
        /// box shows the stored mark-up again.
        /// </summary>
        private void Txb_MarkUp_TextChanged(object sender, EventArgs e)
        {
            if (Txb_MarkUp.Text == string.Empty)
            {
                Txb_MarkUp.Text = LineItemBL.MarkUp.ToString("0.00").ToString(CultureInfo.CurrentCulture);
                return;
            }
            LineItemBL.MarkUp = Convert.ToDecimal(CellReturnValue(Txb_MarkUp.Text));
            Txb_MarkUpChange();
        }

        private void Txb_MarkUp_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalKeyPress(sender, e);
        }

        /// <summary>
        /// Clicking the total hours shows the machine hours of the selected part.
        /// </summary>
        private void Txb_TotHours_Click(object sender, EventArgs e)
        {
            PurchsingCostUI();
        }

        #endregion

        #region Handlers of the ITP page

        /// <summary>
        /// Shows the agencies and details of the plan chosen in the selection grid, and keeps the
        /// plan as the last one used.
        /// </summary>
        private void rgvITPSelection_SelectionChanged(object sender, EventArgs e)
        {
            if (rgvITPSelection.SelectedRows.Count == 0)
            {
                rgvSurveillanceAgencyDetails.DataSource = null;
                rgvITPDetails.DataSource = null;
                return;
            }
            GridViewRowInfo row = rgvITPSelection.SelectedRows[0];
            ITP_Parameter parameter = new ITP_Parameter();
            parameter.FormMode = CommonShared.FormMode.Select;
            parameter.ITP_GUID = Convert.ToString(row.Cells[Convert.ToString(CommonShared.tblITP_HDR.ITP_GUID)].Value);
            parameter.ITP_ID = Convert.ToInt32(row.Cells[Convert.ToString(CommonShared.tblITP_HDR.ITP_ID)].Value);
            parameter.ITP_RevisionNo = Convert.ToInt32(row.Cells[Convert.ToString(CommonShared.tblITP_HDR.ITP_RevisionNo)].Value);
            parameter.Project_GUID = LineItemBL.ProjectGUID;
            parameter.Project_ID = LineItemBL.ProjectID;
            parameter.Project_RevisionNo = LineItemBL.ProjectRevNo;
            parameter.UserID = CommonShared.LoginUserId;

            ITPManagementBL plan = new ITPManagementBL(parameter);
            rgvSurveillanceAgencyDetails.DataSource = plan.ITPSurveillanceAgencies;
            rgvITPDetails.DataSource = plan.ITP_DTLSet;

            CommonAL.LastUsed_ITP_GUID = parameter.ITP_GUID;
            CommonAL.LastUsed_ITP_ID = parameter.ITP_ID;
            CommonAL.LastUsed_ITP_RevisionNo = parameter.ITP_RevisionNo;
        }

        /// <summary>
        /// Long texts of the plan details can be read in full in the cell's tooltip.
        /// </summary>
        private void rgvITPDetails_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.ToolTipText = Convert.ToString(e.CellElement.Value);
        }

        private void rgvSurveillanceAgencyDetails_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.ToolTipText = Convert.ToString(e.CellElement.Value);
        }

        /// <summary>
        /// The plan details are read-only, so they offer no context menu.
        /// </summary>
        private void rgvITPDetails_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// After the details are bound no row is left selected, since they are only read.
        /// </summary>
        private void rgvITPDetails_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            rgvITPDetails.ClearSelection();
        }

        #endregion
    }
}
