/*
 * Shows, hides, moves and relabels the actuator detail fields of the line item form to match the
 * chosen actuator type. Act_ShowHideFields first restores the layout parts that only the
 * rack-pinion-segment branch changes. It then runs one branch per actuator type, toggling torque,
 * spring stroke, air/spring end and required-torque verification controls. Last, it looks up the
 * selected valve component and, for four specific component ids, locks the application and
 * frequency factor dropdowns and makes the total torque box read-only. Only control state is
 * touched; no values are computed or read from the fields.
 */
using System;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : Common.MDIChild
    {
        #region Functionality Methods

        /// <summary>
        /// actuatortype is compared with ActuatorType enum members converted to int. A value
        /// matching no branch gets only the shared reset and the final valve check, so every other
        /// control keeps whatever state the previous call left.
        /// </summary>
        public void Act_ShowHideFields(int actuatortype)
        {
            // These defaults are restored on every call because the RACK_PINION_SEGMENT branch
            // hides the air supply panel and the size row and moves panels. Without this reset,
            // switching away from that type would leave them hidden and shifted.
            PnlAirSupply_1.Visible = true;
            radLblActSize.Visible = true;
            radTxtActSize.Visible = true;
            // Y 186 is the normal position of the required torque panel; the rack-pinion-segment
            // branch moves it to 109. Only Y is changed, so X stays as designed.
            PnlReqTorq.Location = new System.Drawing.Point(PnlReqTorq.Location.X, 186);
            // The torque details group height and the selection group position are fixed here, so
            // every branch starts from the same geometry.
            radGrpActTorqDetails.Height = 370;
            radGrpActSelection.Location = new System.Drawing.Point(radGrpActSelection.Location.X, 381);
            if (actuatortype == Convert.ToInt32(Shared.CommonShared.ActuatorType.SINGLE_ACTING))
            {
                radLblSRtype.Visible = false;
                // radTxtActTorque and radTxtSRType share location (184, 82) in the designer
                // layout, and radLblDATorq and radLblSRtype share (14, 84). The z-order swap and
                // the visibility flags together decide which of each pair shows in that slot.
                radTxtActTorque.BringToFront();
                radTxtSRType.SendToBack();
                radTxtActTorque.Visible = true;
                radLblSRStrok.Visible = false;
                radTxtSRStrok0Deg.Visible = false;
                radTxtSRStrok90Deg.Visible = false;
                radLblSRTorq.Visible = false;
                radTxtActTorq0degree.Visible = false;
                radTxtActTorq90degree.Visible = false;
                radlbl0DegrActTorq.Visible = false;
                radlbl90DegrActTorq.Visible = false;
                radLblSRTorqNm.Visible = false;
                radLblSRStrokNm.Visible = false;
                radlblSprStok90Deg.Visible = false;
                radlblSprStok0Deg.Visible = false;
                // The single torque row with its lbf-in unit replaces the split 0/90 degree torque
                // and spring stroke rows used by the double-acting layout.
                radLblActTorqueNm.Visible = true;
                radLblDATorq.Visible = true;
                radtxtAirEnd.Visible = false;
                radtxtSpringEnd.Visible = false;
                radlblAirEnd.Visible = false;
                radlblSpringEnd.Visible = false;
                // Every branch sets this same height, so the selection group size does not depend
                // on the actuator type.
                radGrpActSelection.Height = 349;
                radlblSprStok0Deg.Visible = false;
                radlblSprStok90Deg.Visible = false;
                // Required torque, available torque and safety factor boxes for BTO, ETO, BTC and
                // ETC are shown for this type. Only the rack-pinion-segment branch hides this set.
                lblRPValveTorque.Visible = true;
                radLabel18.Visible = true;
                lblRPAvailableActTorque.Visible = true;
                lblRPSafetyFactor.Visible = true;
                radLabel19.Visible = true;
                lblRPBTO.Visible = true;
                lblRPETO.Visible = true;
                lblRPBTC.Visible = true;
                lblRPETC.Visible = true;
                txtRPBTOReqTorqueWithSF.Visible = true;
                txtRPETOReqTorqueWithSF.Visible = true;
                txtRPBTCReqTorqueWithSF.Visible = true;
                txtRPETCReqTorqueWithSF.Visible = true;
                lblRPBTOAvlTqr.Visible = true;
                lblRPETOAvlTrq.Visible = true;
                lblRPBTCAvlTrq.Visible = true;
                lblRPETCAvlTrq.Visible = true;
                txtRPBTOAvailActTorque.Visible = true;
                txtRPETOAvailActTorque.Visible = true;
                txtRPBTCAvailActTorque.Visible = true;
                txtRPETCAvailActTorque.Visible = true;
                txtRPBTOSafetyFactor.Visible = true;
                txtRPETOSafetyFactor.Visible = true;
                txtRPBTCSafetyFactor.Visible = true;
                txtRPETCSafetyFactor.Visible = true;

                // Each branch re-enables both factor dropdowns so the valve check at the end of
                // the method starts from an enabled state and decides the final value.
                drpApplicationFactor.Enabled = true;
                drpFrequencyFactor.Enabled = true;

            }
            else if (actuatortype == Convert.ToInt32(Shared.CommonShared.ActuatorType.DOUBLE_ACTING))
            {
                // Double-acting uses the spring number slot instead of the single torque box, so
                // the z-order is swapped the other way from the single-acting branch.
                radLblSRtype.Visible = true;
                radTxtActTorque.SendToBack();
                radTxtSRType.BringToFront();
                radTxtSRType.Visible = true;
                // The label text is set back because both VL200 branches change it to "Flange";
                // without this, a previous VL200 selection would leave the wrong caption.
                radLblSRtype.Text = "Spring No.";
                radLblSRStrok.Visible = true;
                radlblSprStok0Deg.Visible = true;
                radlblSprStok90Deg.Visible = true;
                radTxtSRStrok0Deg.Visible = true;
                radTxtSRStrok90Deg.Visible = true;
                radLblSRTorq.Visible = true;
                radTxtActTorq0degree.Visible = true;
                radTxtActTorq90degree.Visible = true;
                // The captions are restored from the VL200 ("Start-End"/"Running") and adapter
                // ("Air break"/"Air running") texts that share these labels.
                radlbl0DegrActTorq.Text = "0 Degree";
                radlbl90DegrActTorq.Text = "90 Degree";
                radlbl0DegrActTorq.Visible = true;
                radlbl90DegrActTorq.Visible = true;
                radtxtAirEnd.Visible = false;
                radtxtSpringEnd.Visible = false;
                radlblAirEnd.Visible = false;
                radlblSpringEnd.Visible = false;
                radLblSRTorqNm.Visible = true;
                radLblSRStrokNm.Visible = true;
                // The unit labels move from the designer position X 247 to X 355. The VL200
                // rack-pinion adapter branch sets the same coordinates.
                radLblSRTorqNm.Location = new System.Drawing.Point(355, 127);
                radLblSRStrokNm.Location = new System.Drawing.Point(355, 172);
                // The single torque caption and unit are hidden because the split torque rows take
                // their place.
                radLblActTorqueNm.Visible = false;
                radLblDATorq.Visible = false;
                radGrpActSelection.Height = 349;
                radlblSprStok0Deg.Visible = true;
                radlblSprStok90Deg.Visible = true;
                lblRPValveTorque.Visible = true;
                radLabel18.Visible = true;
                lblRPAvailableActTorque.Visible = true;
                lblRPSafetyFactor.Visible = true;
                radLabel19.Visible = true;
                lblRPBTO.Visible = true;
                lblRPETO.Visible = true;
                lblRPBTC.Visible = true;
                lblRPETC.Visible = true;
                txtRPBTOReqTorqueWithSF.Visible = true;
                txtRPETOReqTorqueWithSF.Visible = true;
                txtRPBTCReqTorqueWithSF.Visible = true;
                txtRPETCReqTorqueWithSF.Visible = true;
                lblRPBTOAvlTqr.Visible = true;
                lblRPETOAvlTrq.Visible = true;
                lblRPBTCAvlTrq.Visible = true;
                lblRPETCAvlTrq.Visible = true;
                txtRPBTOAvailActTorque.Visible = true;
                txtRPETOAvailActTorque.Visible = true;
                txtRPBTCAvailActTorque.Visible = true;
                txtRPETCAvailActTorque.Visible = true;
                txtRPBTOSafetyFactor.Visible = true;
                txtRPETOSafetyFactor.Visible = true;
                txtRPBTCSafetyFactor.Visible = true;
                txtRPETCSafetyFactor.Visible = true;

                drpApplicationFactor.Enabled = true;
                drpFrequencyFactor.Enabled = true;
            }
            else if (actuatortype == Convert.ToInt32(Shared.CommonShared.ActuatorType.VL200))
            {
                // The caption is changed to "Flange" but left hidden. For VL200 both the spring
                // number box and the single torque box are hidden, so the shared slot at (184, 82)
                // shows nothing.
                radLblSRtype.Visible = false;
                radLblSRtype.Text = "Flange";
                radTxtActTorque.SendToBack();
                radTxtSRType.BringToFront();
                radTxtSRType.Visible = false;
                radLblSRStrok.Visible = false;
                radTxtActTorque.Visible = false;
                radlblSprStok0Deg.Visible = false;
                radlblSprStok90Deg.Visible = false;
                radTxtSRStrok0Deg.Visible = false;
                radTxtSRStrok90Deg.Visible = false;
                // The torque rows are first shown and relabelled. The assignments further down
                // this branch hide them again, so the net state after the branch is hidden, with
                // only the new caption texts kept.
                radLblSRTorq.Visible = true;
                radlbl0DegrActTorq.Visible = true;
                radlbl90DegrActTorq.Visible = true;
                // These captions stay on the labels after the branch ends and are only replaced
                // when a double-acting or adapter branch runs.
                radlbl0DegrActTorq.Text = "Start-End";
                radlbl90DegrActTorq.Text = "Running";
                radTxtActTorq0degree.Visible = true;
                radTxtActTorq90degree.Visible = true;
                radLblSRTorqNm.Visible = false;
                radLblSRStrokNm.Visible = false;
                radtxtAirEnd.Visible = false;
                radtxtSpringEnd.Visible = false;
                radlblAirEnd.Visible = false;
                radlblSpringEnd.Visible = false;
                radLblActTorqueNm.Visible = false;
                radLblDATorq.Visible = false;
                radGrpActSelection.Height = 349;
                drpApplicationFactor.Enabled = true;
                drpFrequencyFactor.Enabled = true;
                radLblSRTorq.Visible = false;
                radTxtActTorq0degree.Visible = false;
                radTxtActTorq90degree.Visible = false;
                radlbl0DegrActTorq.Visible = false;
                radlbl90DegrActTorq.Visible = false;
                
                // radLabel19 is not set in this branch, unlike the single-acting, double-acting
                // and segment branches, so it keeps its state from the previous call.
                lblRPValveTorque.Visible = true;
                radLabel18.Visible = true;
                lblRPAvailableActTorque.Visible = true;
                lblRPSafetyFactor.Visible = true;

                lblRPBTO.Visible = true;
                lblRPETO.Visible = true;
                lblRPBTC.Visible = true;
                lblRPETC.Visible = true;

                txtRPBTOReqTorqueWithSF.Visible = true;
                txtRPETOReqTorqueWithSF.Visible = true;
                txtRPBTCReqTorqueWithSF.Visible = true;
                txtRPETCReqTorqueWithSF.Visible = true;

                lblRPBTOAvlTqr.Visible = true;
                lblRPETOAvlTrq.Visible = true;
                lblRPBTCAvlTrq.Visible = true;
                lblRPETCAvlTrq.Visible = true;

                txtRPBTOAvailActTorque.Visible = true;
                txtRPETOAvailActTorque.Visible = true;
                txtRPBTCAvailActTorque.Visible = true;
                txtRPETCAvailActTorque.Visible = true;

                txtRPBTOSafetyFactor.Visible = true;
                txtRPETOSafetyFactor.Visible = true;
                txtRPBTCSafetyFactor.Visible = true;
                txtRPETCSafetyFactor.Visible = true;

            }
            else if (actuatortype == Convert.ToInt32(Shared.CommonShared.ActuatorType.VL200_RACK_PINION_ADAPTER))
            {
                // The first block shows and relabels the spring, torque and air/spring end rows.
                // The block starting with radTxtSRType hides every one of them again, so the net
                // visible result matches the VL200 branch.
                radLblSRtype.Visible = true;
                radLblSRtype.Text = "Flange";
                radTxtActTorque.SendToBack();
                radTxtSRType.BringToFront();
                radLblSRStrok.Visible = true;
                radlblSprStok0Deg.Visible = true;
                radlblSprStok90Deg.Visible = true;
                radTxtSRStrok0Deg.Visible = true;
                radTxtSRStrok90Deg.Visible = true;
                radLblSRTorq.Visible = true;
                radTxtActTorq0degree.Visible = true;
                radTxtActTorq90degree.Visible = true;
                // The captions describe break and running torque for air and spring. They persist
                // on the labels even though the rows end up hidden.
                radlbl0DegrActTorq.Text = "Air break";
                radlbl90DegrActTorq.Text = "Air running";
                radlbl0DegrActTorq.Visible = true;
                radlbl90DegrActTorq.Visible = true;
                // The spring stroke captions are changed here. No other branch in this method
                // assigns their text.
                radlblSprStok0Deg.Text = "Spring break";
                radlblSprStok90Deg.Text = "Spring running";
                // The air end and spring end boxes, placed at X 347 in the designer layout, are
                // shown only in this branch before being hidden again below.
                radtxtAirEnd.Visible = true;
                radtxtSpringEnd.Visible = true;
                radlblAirEnd.Visible = true;
                radlblSpringEnd.Visible = true;
                radLblSRTorqNm.Visible = true;
                radLblSRStrokNm.Visible = true;
                radLblSRTorqNm.Location = new System.Drawing.Point(355, 127);
                radLblSRStrokNm.Location = new System.Drawing.Point(355, 172);
                radLblActTorqueNm.Visible = false;
                radLblDATorq.Visible = false;
                radGrpActSelection.Height = 349;
                drpApplicationFactor.Enabled = true;
                drpFrequencyFactor.Enabled = true;
                // From here the branch hides all the controls it showed above. radLblDATorq is
                // assigned false twice, with no effect on the result.
                radTxtSRType.Visible = false;
                radLblDATorq.Visible = false;
                radLblSRtype.Visible = false;
                radLblSRTorq.Visible = false;
                radlbl0DegrActTorq.Visible = false;
                radlbl90DegrActTorq.Visible = false;
                radlblAirEnd.Visible = false;
                radTxtActTorq0degree.Visible = false;
                radLblSRTorqNm.Visible = false;
                radTxtActTorq90degree.Visible = false;
                radtxtAirEnd.Visible = false;
                radlblSprStok0Deg.Visible = false;
                radLblSRStrokNm.Visible = false;
                radlblSprStok90Deg.Visible = false;
                radTxtSRStrok90Deg.Visible = false;
                radlblSpringEnd.Visible = false;
                radtxtSpringEnd.Visible = false;
                radTxtActTorque.Visible = false;
                radTxtSRStrok0Deg.Visible = false;

                // As in the VL200 branch, radLabel19 is left untouched while the rest of the
                // verification set is shown.
                lblRPValveTorque.Visible = true;
                radLabel18.Visible = true;
                lblRPAvailableActTorque.Visible = true;
                lblRPSafetyFactor.Visible = true;

                lblRPBTO.Visible = true;
                lblRPETO.Visible = true;
                lblRPBTC.Visible = true;
                lblRPETC.Visible = true;

                txtRPBTOReqTorqueWithSF.Visible = true;
                txtRPETOReqTorqueWithSF.Visible = true;
                txtRPBTCReqTorqueWithSF.Visible = true;
                txtRPETCReqTorqueWithSF.Visible = true;

                lblRPBTOAvlTqr.Visible = true;
                lblRPETOAvlTrq.Visible = true;
                lblRPBTCAvlTrq.Visible = true;
                lblRPETCAvlTrq.Visible = true;

                txtRPBTOAvailActTorque.Visible = true;
                txtRPETOAvailActTorque.Visible = true;
                txtRPBTCAvailActTorque.Visible = true;
                txtRPETCAvailActTorque.Visible = true;

                txtRPBTOSafetyFactor.Visible = true;
                txtRPETOSafetyFactor.Visible = true;
                txtRPBTCSafetyFactor.Visible = true;
                txtRPETCSafetyFactor.Visible = true;

            }
            else if (actuatortype == Convert.ToInt32(Shared.CommonShared.ActuatorType.RACK_PINION_SEGMENT))
            {
                // Rack-pinion segment is the only type that changes layout beyond visibility: it
                // hides the size row and the air supply panel and raises the required torque
                // panel.
                radLblSRtype.Visible = false;
                radTxtActTorque.BringToFront();
                radTxtSRType.SendToBack();
                radTxtActTorque.Visible = true;
                radLblSRStrok.Visible = false;
                radTxtSRStrok0Deg.Visible = false;
                radTxtSRStrok90Deg.Visible = false;
                radLblSRTorq.Visible = false;
                radTxtActTorq0degree.Visible = false;
                radTxtActTorq90degree.Visible = false;
                radlbl0DegrActTorq.Visible = false;
                radlbl90DegrActTorq.Visible = false;
                radLblSRTorqNm.Visible = false;
                radLblSRStrokNm.Visible = false;
                radLblActTorqueNm.Visible = true;
                radLblDATorq.Visible = true;
                radtxtAirEnd.Visible = false;
                radtxtSpringEnd.Visible = false;
                radlblAirEnd.Visible = false;
                radlblSpringEnd.Visible = false;
                // Hiding the size row and the air supply panel frees the space that the panel move
                // below takes up.
                radLblActSize.Visible = false;
                radTxtActSize.Visible = false;
                PnlAirSupply_1.Visible = false;
                // The panel moves from Y 186 to Y 109, 77 pixels higher. The move is repeated a
                // few lines down with the same value, so the result does not change.
                PnlReqTorq.Location = new System.Drawing.Point(PnlReqTorq.Location.X, 109);
                radGrpActSelection.Height = 349;
                radGrpActTorqDetails.Height = 370;
                PnlReqTorq.Location = new System.Drawing.Point(PnlReqTorq.Location.X, 109);
                radGrpActSelection.Location = new System.Drawing.Point(radGrpActSelection.Location.X, 381);
                radlblSprStok0Deg.Visible = false;
                radlblSprStok90Deg.Visible = false;
               
                // This is the only branch that hides the whole required-torque verification set,
                // including radLabel19.
                lblRPValveTorque.Visible = false;
                radLabel18.Visible = false;
                lblRPAvailableActTorque.Visible = false;
                lblRPSafetyFactor.Visible = false;
                radLabel19.Visible = false;
                lblRPBTO.Visible = false;
                lblRPETO.Visible = false;
                lblRPBTC.Visible = false;
                lblRPETC.Visible = false;
                txtRPBTOReqTorqueWithSF.Visible = false;
                txtRPETOReqTorqueWithSF.Visible = false;
                txtRPBTCReqTorqueWithSF.Visible = false;
                txtRPETCReqTorqueWithSF.Visible = false;
                lblRPBTOAvlTqr.Visible = false;
                lblRPETOAvlTrq.Visible = false;
                lblRPBTCAvlTrq.Visible = false;
                lblRPETCAvlTrq.Visible = false;
                txtRPBTOAvailActTorque.Visible = false;
                txtRPETOAvailActTorque.Visible = false;
                txtRPBTCAvailActTorque.Visible = false;
                txtRPETCAvailActTorque.Visible = false;
                txtRPBTOSafetyFactor.Visible = false;
                txtRPETOSafetyFactor.Visible = false;
                txtRPBTCSafetyFactor.Visible = false;
                txtRPETCSafetyFactor.Visible = false;

                // These are enabled as in every branch; the valve check that follows may still
                // disable them.
                drpApplicationFactor.Enabled = true;
                drpFrequencyFactor.Enabled = true;
            }

            // This runs after the type branches whatever actuatortype was, so valve-based locking
            // always wins over the Enabled = true set in the branches. Moving it before the
            // branches would let them re-enable the dropdowns.
            Int32 selectedValveComponentId = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(Shared.CommonShared.ProductType.VALVE));
            // -1 is treated as no valve component selected, and in that case the factor dropdowns
            // stay enabled as the branch left them.
            if (selectedValveComponentId != -1)
            {
                // Only these four exact component ids trigger the lock; any other valve id leaves
                // the controls as set by the branches.
                if (selectedValveComponentId == 77998 ||
                 selectedValveComponentId == 75732 ||
                 selectedValveComponentId == 77999 ||
                 selectedValveComponentId == 76662
                 )
                {
                    // Both factor dropdowns are disabled together, so the user cannot change
                    // either factor for these valve components.
                    drpApplicationFactor.Enabled = false;
                    drpFrequencyFactor.Enabled = false;
                    // The total torque box becomes read-only. This method sets ReadOnly only here.
                    txtTotalTorque.ReadOnly = true;
                }
            
            }
        }

        #endregion
    }
}
