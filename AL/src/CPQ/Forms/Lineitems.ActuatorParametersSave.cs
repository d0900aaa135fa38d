/*
 * Loads the line-item form's actuator sizing panel from the first stored sizing record and the
 * spec set, then validates and stores the line item on save. SetActuatorParameters sets
 * LineItemBL.SupperessSpecoutRule before it writes the panel and clears it at its end. Save first
 * fills empty drawing specs with their first usable option and runs the drawing and pricing
 * spec-out rules. It then checks that the item number is filled and that the tag and item number
 * are unique, and calls SaveData. Afterwards it refreshes the edit data, runs the rules again and
 * rebinds costing when a price recalculation is flagged.
 */
#region Using Directives

using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;
using AL.Common;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls;
using System.Resources;
using System.Globalization;
using System.Data;
using System.Text;
using Shared;
using BL.CPQ;
using BL.Common;
using Telerik.WinControls.Primitives;
using UOMConversion;

#endregion

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {
        #region Methods

        /// <summary>
        /// Set Actuator Related veriables.
        /// </summary>
        public void SetActuatorParameters()
        {
            // Spec-out rules are held off while stored values are copied into the controls; the
            // flag is cleared at the end of the method.
            LineItemBL.SupperessSpecoutRule = true;
            // The check below treats -1 as meaning no valve component was found.
            int prodId = LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Valve);

            int actType = LineItemBL.GetComponentIdOfCompType((int)CommonShared.ProductType.Actuator);
            // Only these five actuator types get their panel filled; any other type goes straight
            // to clearing the suppression flag.
            if (actType == Convert.ToInt32(CommonShared.ActuatorType.ValTorqueV5000_V250_E)
                || actType == Convert.ToInt32(CommonShared.ActuatorType.ValTorqueV250_V3000)
                || actType == Convert.ToInt32(CommonShared.ActuatorType.LegFineMatic)
                || actType == Convert.ToInt32(CommonShared.ActuatorType.Fisher)
                || actType == Convert.ToInt32(CommonShared.ActuatorType.AccordV2K))
            {
                // At least one sizing record is needed, because every read below uses index 0.
                if (actType != Convert.ToInt32(CommonShared.ActuatorType.Unknown) && prodId != -1 && LineItemBL.ActuatorSizings.Count > 0)
                {
                    // Attributes missing from SpecSet come back null, so each one is checked
                    // before its value is shown.
                    if (LineItemBL.SpecSet[CommonShared.Attributes.BVSize] != null)
                    {
                        radTbValveSeries.Text = CommonShared.GetString(LineItemBL.SpecSet[CommonShared.Attributes.BVSize].ValueId);
                    }
                    if (LineItemBL.SpecSet[CommonShared.Attributes.ValveSize] != null)
                    {
                        radTbValveSize.Text = LineItemBL.SpecSet[CommonShared.Attributes.ValveSize].ValueStr;
                    }
                    if (LineItemBL.ActuatorSizings.Count > 0)
                    {
                        // A stored safety factor of 0 is shown as 1, so the
                        // total-with-safety-factor product below is not zeroed; for example 0
                        // becomes "1", and 1.25 stays "1.25".
                        radTxtSafetyFactor.Text = LineItemBL.ActuatorSizings[0].SafetyFactor == 0 ? "1" : Convert.ToString(LineItemBL.ActuatorSizings[0].SafetyFactor);
                        txtTotalTorque.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].SafetyFactor);
                        drpFrequencyFactor.SelectedValue = LineItemBL.ActuatorSizings[0].FrequencyFactorID;
                        drpApplicationFactor.SelectedValue = LineItemBL.ActuatorSizings[0].ApplicationFactorID;

                        // The four groups that follow fill the required valve torque with safety
                        // factor, the available actuator torque and the resulting safety factor
                        // for the BTO, ETO, BTC and ETC positions, in that order.
                        txtRPBTOReqTorqueWithSF.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].BTOValveTorque);
                        txtRPBTOAvailActTorque.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].BTOActuatorTorque);
                        txtRPBTOSafetyFactor.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].BTOAvailableSF);

                        txtRPETOReqTorqueWithSF.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].ETOValveTorque);
                        txtRPETOAvailActTorque.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].ETOActuatorTorque);
                        txtRPETOSafetyFactor.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].ETOAvailableSF);

                        txtRPBTCReqTorqueWithSF.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].BTCValveTorque);
                        txtRPBTCAvailActTorque.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].BTCActuatorTorque);
                        txtRPBTCSafetyFactor.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].BTCAvailableSF);

                        txtRPETCReqTorqueWithSF.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].ETCValveTorque);
                        txtRPETCAvailActTorque.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].ETCActuatorTorque);
                        txtRPETCSafetyFactor.Text = Convert.ToString(LineItemBL.ActuatorSizings[0].ETCAvailableSF);
                    }

                    // A stored shut-off pressure of 0 falls back to the design-data shut-off and
                    // is rounded to 4 decimals; for example 150.123456 is shown as "150.1235". The
                    // shared ShutOffPressure still receives the raw stored value, even when that
                    // value is 0.
                    txtShutOff.Text = Convert.ToString(Math.Round(LineItemBL.ActuatorSizings[0].ShutOffPress == 0 ? LineItemBL.DesignDataShutOff : LineItemBL.ActuatorSizings[0].ShutOffPress, 4));
                    CommonShared.ShutOffPressure = LineItemBL.ActuatorSizings[0].ShutOffPress;
                    // The handler is detached so that selecting the stored unit does not run
                    // radDrpShutOffUnit_SelectedIndexChanged; it is reattached right after the
                    // shared unit is set.
                    radDrpShutOffUnit.SelectedIndexChanged -= radDrpShutOffUnit_SelectedIndexChanged;
                    radDrpShutOffUnit.SelectedValue = Convert.ToString(LineItemBL.ActuatorSizings[0].ShutOffPressUnit);
                    CommonShared.ShutOffPressureUnit = LineItemBL.ActuatorSizings[0].ShutOffPressUnit;
                    radDrpShutOffUnit.SelectedIndexChanged += radDrpShutOffUnit_SelectedIndexChanged;
                    rddlAvailableAirSupply.SelectedValue = Convert.ToInt32(LineItemBL.ActuatorSizings[0].AvailableSuppUnit);
                    // A stored minimum air supply of 0 is shown as 30.
                    txtAvailableAirSupplyMin.Text = LineItemBL.ActuatorSizings[0].SupplyPressureMin == 0 ? "30" : Convert.ToString(LineItemBL.ActuatorSizings[0].SupplyPressureMin);

                    // A stored maximum of 0 takes a default by type: 90 for LegFineMatic and
                    // Fisher, 100 for ValTorqueV250_V3000, 120 for ValTorqueV5000_V250_E, and 8
                    // otherwise. Given the type filter above, the else branch is reached only for
                    // AccordV2K.
                    if (actType == Convert.ToInt32(CommonShared.ActuatorType.LegFineMatic))
                    {
                        txtAvailableAirSupplyMax.Text = LineItemBL.ActuatorSizings[0].SupplyPressureMax == 0 ? "90" : Convert.ToString(LineItemBL.ActuatorSizings[0].SupplyPressureMax);
                    }
                    else if (actType == Convert.ToInt32(CommonShared.ActuatorType.Fisher))
                    {
                        txtAvailableAirSupplyMax.Text = LineItemBL.ActuatorSizings[0].SupplyPressureMax == 0 ? "90" : Convert.ToString(LineItemBL.ActuatorSizings[0].SupplyPressureMax);
                    }
                    else if (actType == Convert.ToInt32(CommonShared.ActuatorType.ValTorqueV250_V3000))
                    {
                        txtAvailableAirSupplyMax.Text = LineItemBL.ActuatorSizings[0].SupplyPressureMax == 0 ? "100" : Convert.ToString(LineItemBL.ActuatorSizings[0].SupplyPressureMax);
                    }
                    else if (actType == Convert.ToInt32(CommonShared.ActuatorType.ValTorqueV5000_V250_E))
                    {
                        txtAvailableAirSupplyMax.Text = LineItemBL.ActuatorSizings[0].SupplyPressureMax == 0 ? "120" : Convert.ToString(LineItemBL.ActuatorSizings[0].SupplyPressureMax);
                    }
                    else
                    {
                        txtAvailableAirSupplyMax.Text = LineItemBL.ActuatorSizings[0].SupplyPressureMax == 0 ? "8" : Convert.ToString(LineItemBL.ActuatorSizings[0].SupplyPressureMax);
                    }

                    // The minimum supply text has "." swapped for the current culture's decimal
                    // separator before parsing, so "30.5" still parses under a comma culture. The
                    // value is converted to PSIG using the unit code selected in the dropdown and
                    // rounded to a whole number, so 30.6 psig is shown as "31".
                    radTxtEquiAirSupply.Text = Math.Round(UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(txtAvailableAirSupplyMin.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(rddlAvailableAirSupply.SelectedValue))).ToString();

                    // An empty required torque is shown as "0", which also stops ActuatorCal from
                    // running below.
                    radTxtReqTorque.Text = LineItemBL.SpecSet[CommonShared.Attributes.REQUIREDTORQUE].ValueStr == "" ? "0" : LineItemBL.SpecSet[CommonShared.Attributes.REQUIREDTORQUE].ValueStr;
                    // CalculateActTotalTorque refreshes the total torque first, because the next
                    // line reads that value.
                    CalculateActTotalTorque(actType);
                    // The total with safety factor is the total torque times the safety factor,
                    // using the required torque when the total is empty; for example 100 × 1.25
                    // gives "125".
                    radTxtTotTorqueWSF.Text = Convert.ToString((Convert.ToDouble(txtTotalTorque.Text == "" ? radTxtReqTorque.Text : txtTotalTorque.Text) * Convert.ToDouble(radTxtSafetyFactor.Text)));

                    if (radTxtReqTorque.Text != "0")
                    {
                        ActuatorCal();
                    }

                    if (LineItemBL.ActuatorSizings.Count == 0)
                    {
                        radGrpActSelection.Visible = false;
                        radGrpActTorqDetails.Visible = false;
                        return;
                    }

                    // Fields are shown or hidden for the actuator type before the status message
                    // is chosen.
                    Act_ShowHideFields(actType);

                    // Sets the status label and the actuator tab icon: Cross when no suitable
                    // actuator is found, Tick otherwise. Type 76790 is judged by its model text,
                    // and all other types by their size text.
                    if (actType != -1)
                    {
                        if (actType == 76790 && radtxtActModel.Text == "")
                        {
                            radLblNoActSizeAvail.Text = "No Actuator is available " + Environment.NewLine + " for Required Torque.";
                            radLblNoActSizeAvail.Location = new System.Drawing.Point(267, 21);
                            rpvpActuator.Image = AL.Properties.Resources.Cross;
                        }
                        else if (radTxtActSize.Text == "" && actType != 76790)
                        {
                            // With no size found, the message depends on the ActuatorSelection
                            // spec: SpecOut means a size is selected but its torque is too low,
                            // and any other status means no size fits the required torque.
                            if (LineItemBL.SpecSet[CommonShared.Attributes.ActuatorSelection].Status == CommonShared.SpecStatus.SpecOut)
                            {

                                radLblNoActSizeAvail.Text = "Actuator Torque is less than Required Torque " + Environment.NewLine + "for selected Actuator Size.";
                                radLblNoActSizeAvail.Location = new System.Drawing.Point(267, 21);
                            }
                            else
                            {
                                radLblNoActSizeAvail.Text = "No Actuator size is available" + Environment.NewLine + " for Required Torque.";
                                radLblNoActSizeAvail.Location = new System.Drawing.Point(267, 21);
                            }

                            rpvpActuator.Image = AL.Properties.Resources.Cross;
                        }
                        else
                        {
                            // With the message cleared, the label moves from y 21 to y 26.
                            radLblNoActSizeAvail.Text = "";
                            radLblNoActSizeAvail.Location = new System.Drawing.Point(267, 26);
                            rpvpActuator.Image = AL.Properties.Resources.Tick;
                        }
                    }
                }
            }

            // Spec-out rules apply again once the panel is filled.
            LineItemBL.SupperessSpecoutRule = false;
        }
        #endregion

        #region Save -

        /// <summary>
        /// To Save data
        /// </summary>
        public override void Save()
        {
            // DrawingRuleEvaluation stays on until after SetEditData near the end, where it is
            // cleared before the second rule pass.
            LineItemBL.DrawingRuleEvaluation = true;
            LineItemBL.SupperessSpecoutRule = true;

            BL.Common.SpecOption opt;
            BL.Common.Spec spec;
            // Each drawing spec whose attribute is not a drawing-layer attribute and has no value
            // (ValueId 0) takes the first option that is valid and nonzero. For example, options
            // [invalid 12, valid 0, valid 34] give 34. The spec is marked SpecIn, its old IDs are
            // set equal to the new ones, and its similar-to and other state is reset.
            foreach (Shared.ISpec item in LineItemBL.SpecSet.Where(x => x.IsDrawing))
            {
                spec = (BL.Common.Spec)item;
                if (!Enum.IsDefined(typeof(CommonShared.drawingLayerAttributes), spec.AttribId))
                {
                    if (spec.ValueId == 0)
                    {
                        for (int i1 = 0; i1 < spec.SpecOptionSet.Count; i1++)
                        {
                            opt = (BL.Common.SpecOption)spec.SpecOptionSet[i1];
                            if (opt.isValid && opt.ValueId != 0)
                            {
                                spec.Status = CommonShared.SpecStatus.SpecIn;

                                spec.ValueId = opt.ValueId;
                                spec.PricingValueId = opt.PriceSimilarToValueId;

                                spec.IsAttStrLoaded = false;
                                spec.IsAttValueStrLoaded = false;
                                spec.OldValueId = spec.ValueId;
                                spec.OlPricingdValueId = spec.PricingValueId;
                                spec.IsSimilarToPricing = false;
                                spec.IsSimilarTo = false;
                                spec.Other = string.Empty;
                                break;
                            }
                        }
                    }
                }
            }
            LineItemBL.SupperessSpecoutRule = false;

            // The drawing and pricing rules run with true here, after the defaults are filled and
            // before validation; they run again with false after saving.
            SpecOutRuleEvaluationForDrawingPricing(true);
            ClearIncompleteServiceCond();
            // An empty revision box takes the line item's RevNo.
            if (radTxtLineItemRev.Text == string.Empty)
            {
                radTxtLineItemRev.Text = LineItemBL.RevNo.ToString();
            }
            // A missing item number stops the save: a message is shown, the info page is selected,
            // the line item is marked not saved and focus moves to the item box.
            if (radTbItemNo.Text == string.Empty)
            {
                Itemfieldismandatory = true;
                RadMessageBox.Show("* Item field is mandatory. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                rpvLineItem.SelectedPage = rpvpLineitemInfo;
                CommonAL.MainForm.IsLISaved = false;
                radTbItemNo.Focus();
                return;
            }
            else
            {
                Itemfieldismandatory = false;
            }
            // The shut-off unit is copied from the dropdown before the uniqueness checks, so it is
            // set even when the save is refused.
            CommonShared.ShutOffPressureUnit = Convert.ToInt32(radDrpShutOffUnit.SelectedValue);
            // In AddEdit mode the tag is always checked. Single quotes are doubled before the
            // lookup, as in a SQL string literal. A count of 0 means the tag is free; after that,
            // CheckItemNumber must also return 0 before SaveData runs.
            if (FormMode == CommonShared.FormMode.AddEdit)
            {
                Itemfieldismandatory = false;
                if (!string.IsNullOrEmpty(txtAvailableAirSupplyMax.Text))
                {
                    // An empty maximum air supply leaves the stored AvailableAirSupplyMax
                    // unchanged.
                    LineItemBL.AvailableAirSupplyMax = Convert.ToDouble(txtAvailableAirSupplyMax.Text);
                }
                int cnt_a_2 = 0;
                cnt_a_2 = BL.CPQ.CommonBL.TagNameExistOrNot(txtTag.Text.Trim().Replace("'", "''"), LineItemBL.ProjectBL.ProjectGUID, CommonShared.LoginUserId, LineItemBL.LineItemGUID);
                if (cnt_a_2 == 0)
                {
                    if (CheckItemNumber() == 0)
                    {
                        SaveData();
                        CommonAL.MainForm.IsLISaved = true;
                    }
                    else
                    {
                        RadMessageBox.Show("Item No. already exists. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        Itemfieldismandatory = true;
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Tag Name already exists. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                    Tagfieldismandatory = true;
                    return;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(txtAvailableAirSupplyMax.Text))
                {
                    LineItemBL.AvailableAirSupplyMax = Convert.ToDouble(txtAvailableAirSupplyMax.Text);
                }
                // In other modes the tag lookup is skipped when the line item ID and the trimmed
                // tag both match the stored lineitemid and tagName, so only the item number is
                // checked.
                if (lineitemid == LineItemBL.LineItemID && tagName == txtTag.Text.Trim())
                {
                    if (CheckItemNumber() == 0)
                    {
                        SaveData();
                        CommonAL.MainForm.IsLISaved = true;
                    }
                    else
                    {
                        RadMessageBox.Show("Item No. already exists. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        Itemfieldismandatory = true;
                        return;
                    }
                }
                else
                {
                    // When the ID or the tag differs, the tag is checked the same way as in
                    // AddEdit mode.
                    int cnt_a_2 = 0;
                    cnt_a_2 = BL.CPQ.CommonBL.TagNameExistOrNot(txtTag.Text.Trim().Replace("'", "''"), LineItemBL.ProjectBL.ProjectGUID, CommonShared.LoginUserId, LineItemBL.LineItemGUID);
                    if (cnt_a_2 == 0)
                    {
                        if (CheckItemNumber() == 0)
                        {
                            SaveData();
                            CommonAL.MainForm.IsLISaved = true;
                        }
                        else
                        {
                            RadMessageBox.Show("Item No. already exists. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                            Itemfieldismandatory = true;
                            return;
                        }
                    }
                    else
                    {
                        RadMessageBox.Show("Tag Name already exists. ", CommonShared.AppTitle, MessageBoxButtons.OK, RadMessageIcon.Info);
                        Tagfieldismandatory = true;
                        return;
                    }

                }
                // In this mode the pipe and design data are copied into LineItemBL after SaveData
                // has run. Dropdown values are converted to integers.
                LineItemBL.PipeDataType = Convert.ToInt32(ddlPipeDataUnit.SelectedValue);
                LineItemBL.PipeDataSizeIn = Convert.ToInt32(ddlSizeIn.SelectedValue);
                LineItemBL.PipeDataSizeOut = Convert.ToInt32(ddlSizeOut.SelectedValue);
                LineItemBL.PipeDataSchIn = Convert.ToInt32(ddlSchIn.SelectedValue);
                LineItemBL.PipeDataSchOut = Convert.ToInt32(ddlSchOut.SelectedValue);
                // A typed schedule text is kept as the Other schedule; a blank one is stored as an
                // empty string.
                if (ddlSchIn.Text.Trim() != "")
                {
                    LineItemBL.OtherPipeDataSchIn = ddlSchIn.Text.Trim();
                }
                else
                {
                    LineItemBL.OtherPipeDataSchIn = "";
                }
                if (ddlSchOut.Text.Trim() != "")
                {
                    LineItemBL.OtherPipeDataSchOut = ddlSchOut.Text.Trim();
                }
                else
                {
                    LineItemBL.OtherPipeDataSchOut = "";
                }
                // An empty outside diameter or wall thickness is stored as -1.
                if (txtODIn.Text != "")
                {
                    LineItemBL.PipeDataODIn = Convert.ToDouble(txtODIn.Text);
                }
                else
                {
                    LineItemBL.PipeDataODIn = -1;
                }
                if (txtODOut.Text != "")
                {
                    LineItemBL.PipeDataODOut = Convert.ToDouble(txtODOut.Text);
                }
                else
                {
                    LineItemBL.PipeDataODOut = -1;
                }
                if (txtwallThickIn.Text != "")
                {
                    LineItemBL.PipeDataWallThickIn = Convert.ToDouble(txtwallThickIn.Text);
                }
                else
                {
                    LineItemBL.PipeDataWallThickIn = -1;
                }
                if (txtwallThickOut.Text != "")
                {
                    LineItemBL.PipeDataWallThickOut = Convert.ToDouble(txtwallThickOut.Text);
                }
                else
                {
                    LineItemBL.PipeDataWallThickOut = -1;
                }
                LineItemBL.DesignDataPressureUnit = Convert.ToInt32(rddlDesignPressUnits.SelectedValue);
                LineItemBL.DesignDataTemperatureUnit = Convert.ToInt32(rddlDesignTempUnits.SelectedValue);

                // An empty design pressure or temperature is stored as 0.
                if (txtMinPress.Text != string.Empty)
                {
                    LineItemBL.DesignDataPressureMin = Convert.ToDouble(txtMinPress.Text);
                }
                else
                {
                    LineItemBL.DesignDataPressureMin = 0;
                }
                if (txtMinTemp.Text != string.Empty)
                {
                    LineItemBL.DesignDataTemperatureMin = Convert.ToDouble(txtMinTemp.Text);
                }
                else
                {
                    LineItemBL.DesignDataTemperatureMin = 0;
                }
                if (txtMaxPress.Text != string.Empty)
                {
                    LineItemBL.DesignDataPressureMax = Convert.ToDouble(txtMaxPress.Text);
                }
                else
                {
                    LineItemBL.DesignDataPressureMax = 0;
                }
            }
            // The main form's tag/item string joins the tag and item number with a hyphen; for
            // example tag "FV-101" and item "3" give "FV-101-3".
            CommonAL.MainForm.tag_itemString = txtTag.Text + "-" + radTbItemNo.Text;
            // Edit data is refreshed before the rules run again with drawing evaluation off.
            // Costing is rebound only when a price recalculation is flagged, and the flag is then
            // cleared so the next save skips it.
            SetEditData();
            LineItemBL.DrawingRuleEvaluation = false;
            SpecOutRuleEvaluationForDrawingPricing(false);
            if (LineItemBL.IsPriceCalculateRequired)
            {
                BindCosting(LineItemBL.IsPriceCalculateRequired);
                LineItemBL.IsPriceCalculateRequired = false;
            }
            // Unsaved-change tracking on the main form is reset once the save path completes.
            CommonAL.MainForm.IsValueChange = false;
        }
        #endregion
    }
}
