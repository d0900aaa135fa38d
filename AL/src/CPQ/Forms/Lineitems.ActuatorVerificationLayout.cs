/*
 * Positions, sizes and captions the actuator and spring-return verification controls, nests them
 * in their group boxes and wires two event handlers.
 */
using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls;
using AL.Common;

namespace AL.CPQ.Forms
{
    public partial class Lineitems : MDIChild
    {

        #region Design Controls Assignments

        /// <summary>
        /// The resource manager supplies the tooltip button's image, and most text boxes here are
        /// disabled so users cannot edit them.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lineitems));

            lblRPETO.Text = "ETO";

            txtRPBTOReqTorqueWithSF.Location = new System.Drawing.Point(536, 55);
            txtRPBTOReqTorqueWithSF.Name = "txtRPBTOReqTorqueWithSF";
            txtRPBTOReqTorqueWithSF.Size = new System.Drawing.Size(59, 20);
            txtRPBTOReqTorqueWithSF.TabIndex = 36;

            lblRPBTO.Location = new System.Drawing.Point(503, 57);
            lblRPBTO.Name = "lblRPBTO";
            lblRPBTO.Size = new System.Drawing.Size(27, 18);
            lblRPBTO.TabIndex = 165;
            lblRPBTO.Text = "BTO";

            lblRPValveTorque.Location = new System.Drawing.Point(533, 14);
            lblRPValveTorque.Name = "lblRPValveTorque";
            lblRPValveTorque.Size = new System.Drawing.Size(72, 18);
            lblRPValveTorque.TabIndex = 164;
            lblRPValveTorque.Text = "Valve Torque";

            radlblSpringEnd.Location = new System.Drawing.Point(355, 152);
            radlblSpringEnd.Name = "radlblSpringEnd";
            radlblSpringEnd.Size = new System.Drawing.Size(61, 18);
            radlblSpringEnd.TabIndex = 163;
            radlblSpringEnd.Text = "Spring End";

            //
            // radText Spring Return Type
            //
            radTxtSRType.Enabled = false;
            radTxtSRType.Location = new System.Drawing.Point(184, 82);
            radTxtSRType.Name = "radTxtSRType";
            radTxtSRType.Size = new System.Drawing.Size(77, 20);
            radTxtSRType.TabIndex = 142;

            // 
            // radlblAirEnd
            // 
            this.radlblAirEnd.Location = new System.Drawing.Point(364, 107);
            this.radlblAirEnd.Name = "radlblAirEnd";
            this.radlblAirEnd.Size = new System.Drawing.Size(42, 18);
            this.radlblAirEnd.TabIndex = 161;
            this.radlblAirEnd.Text = "Air End";

            // 
            // radTxtSpringEnd
            // 
            this.radtxtSpringEnd.Enabled = false;
            this.radtxtSpringEnd.Location = new System.Drawing.Point(347, 172);
            this.radtxtSpringEnd.Name = "radtxtSpringEnd";
            this.radtxtSpringEnd.Size = new System.Drawing.Size(77, 20);
            this.radtxtSpringEnd.TabIndex = 162;
            // 
            // radTxtAirEnd
            // 
            this.radtxtAirEnd.Enabled = false;
            this.radtxtAirEnd.Location = new System.Drawing.Point(347, 127);
            this.radtxtAirEnd.Name = "radtxtAirEnd";
            this.radtxtAirEnd.Size = new System.Drawing.Size(77, 20);
            this.radtxtAirEnd.TabIndex = 160;
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(14, 56); this.radLabel7.Name = "radLabel7"; this.radLabel7.Size = new System.Drawing.Size(84, 18);
            this.radLabel7.TabIndex = 159;
            this.radLabel7.Text = "Actuator Model";
            // 
            // radTxtActModel
            // 
            this.radtxtActModel.Enabled = false;
            this.radtxtActModel.Location = new System.Drawing.Point(184, 54);
            this.radtxtActModel.Name = "radtxtActModel";
            this.radtxtActModel.Size = new System.Drawing.Size(157, 20);
            this.radtxtActModel.TabIndex = 158;
            // 
            // radLblSRStrokNm
            // 
            this.radLblSRStrokNm.Location = new System.Drawing.Point(247, 172);
            this.radLblSRStrokNm.Name = "radLblSRStrokNm";
            this.radLblSRStrokNm.Size = new System.Drawing.Size(33, 18);
            this.radLblSRStrokNm.TabIndex = 157;
            this.radLblSRStrokNm.Text = "lbf-in";
            // 
            // radLblNoActSizeAvail
            // 
            this.radLblNoActSizeAvail.Font = new System.Drawing.Font("Segoe UI", 8.75F, System.Drawing.FontStyle.Bold);
            this.radLblNoActSizeAvail.ForeColor = System.Drawing.Color.Red;
            this.radLblNoActSizeAvail.Location = new System.Drawing.Point(267, 26);
            this.radLblNoActSizeAvail.Name = "radLblNoActSizeAvail";
            this.radLblNoActSizeAvail.Size = new System.Drawing.Size(21, 19);
            this.radLblNoActSizeAvail.TabIndex = 156;
            this.radLblNoActSizeAvail.Text = "lbl";
            // 
            // radLblSRTorqNm
            // 
            this.radLblSRTorqNm.Location = new System.Drawing.Point(247, 127);
            this.radLblSRTorqNm.Name = "radLblSRTorqNm";
            this.radLblSRTorqNm.Size = new System.Drawing.Size(33, 18);
            this.radLblSRTorqNm.TabIndex = 150;
            this.radLblSRTorqNm.Text = "lbf-in";
            // 
            // radlblSprStok90Deg
            // 
            this.radlblSprStok90Deg.Location = new System.Drawing.Point(276, 152);
            this.radlblSprStok90Deg.Name = "radlblSprStok90Deg";
            this.radlblSprStok90Deg.Size = new System.Drawing.Size(58, 18);
            this.radlblSprStok90Deg.TabIndex = 154;
            this.radlblSprStok90Deg.Text = "90 Degree";
            // 
            // radlbl90DegrActTorq
            // 
            this.radlbl90DegrActTorq.Location = new System.Drawing.Point(274, 107);
            this.radlbl90DegrActTorq.Name = "radlbl90DegrActTorq";
            this.radlbl90DegrActTorq.Size = new System.Drawing.Size(58, 18);
            this.radlbl90DegrActTorq.TabIndex = 148;
            this.radlbl90DegrActTorq.Text = "90 Degree";
            // 
            // radlblSprStok0Deg
            // 
            this.radlblSprStok0Deg.Location = new System.Drawing.Point(197, 152);
            this.radlblSprStok0Deg.Name = "radlblSprStok0Deg";
            this.radlblSprStok0Deg.Size = new System.Drawing.Size(52, 18);
            this.radlblSprStok0Deg.TabIndex = 155;
            this.radlblSprStok0Deg.Text = "0 Degree";
            // 
            // radTxtSRStrok90Deg
            // 
            this.radTxtSRStrok90Deg.Enabled = false;
            this.radTxtSRStrok90Deg.Location = new System.Drawing.Point(265, 172);
            this.radTxtSRStrok90Deg.Name = "radTxtSRStrok90Deg";
            this.radTxtSRStrok90Deg.Size = new System.Drawing.Size(77, 20);
            this.radTxtSRStrok90Deg.TabIndex = 153;
            // 
            // radlbl0DegrActTorq
            // 
            this.radlbl0DegrActTorq.Location = new System.Drawing.Point(197, 107);
            this.radlbl0DegrActTorq.Name = "radlbl0DegrActTorq";
            this.radlbl0DegrActTorq.Size = new System.Drawing.Size(52, 18);
            this.radlbl0DegrActTorq.TabIndex = 149;
            this.radlbl0DegrActTorq.Text = "0 Degree";
            // 
            // radTxtSRStrok0Deg
            // 
            this.radTxtSRStrok0Deg.Enabled = false;
            this.radTxtSRStrok0Deg.Location = new System.Drawing.Point(184, 172);
            this.radTxtSRStrok0Deg.Name = "radTxtSRStrok0Deg";
            this.radTxtSRStrok0Deg.Size = new System.Drawing.Size(77, 20);
            this.radTxtSRStrok0Deg.TabIndex = 152;
            // 
            // radTxtActTorq90degree
            // 
            this.radTxtActTorq90degree.Enabled = false;
            this.radTxtActTorq90degree.Location = new System.Drawing.Point(265, 127);
            this.radTxtActTorq90degree.Name = "radTxtActTorq90degree";
            this.radTxtActTorq90degree.Size = new System.Drawing.Size(77, 20);
            this.radTxtActTorq90degree.TabIndex = 147;
            // 
            // radLblSRStrok
            // 
            this.radLblSRStrok.Location = new System.Drawing.Point(14, 174);
            this.radLblSRStrok.Name = "radLblSRStrok";
            this.radLblSRStrok.Size = new System.Drawing.Size(74, 18);
            this.radLblSRStrok.TabIndex = 151;
            this.radLblSRStrok.Text = "Spring Stroke";
            // 
            // radTxtActTorq0degree
            // 
            this.radTxtActTorq0degree.Enabled = false;
            this.radTxtActTorq0degree.Location = new System.Drawing.Point(184, 127);
            this.radTxtActTorq0degree.Name = "radTxtActTorq0degree";
            this.radTxtActTorq0degree.Size = new System.Drawing.Size(77, 20);
            this.radTxtActTorq0degree.TabIndex = 146;
            // 
            // radLblSRTorq
            // 
            this.radLblSRTorq.Location = new System.Drawing.Point(14, 129);
            this.radLblSRTorq.Name = "radLblSRTorq";
            this.radLblSRTorq.Size = new System.Drawing.Size(88, 18);
            this.radLblSRTorq.TabIndex = 145;
            this.radLblSRTorq.Text = "Actuator Torque";
            // 
            // radLblSRtype
            // 
            this.radLblSRtype.Location = new System.Drawing.Point(14, 84);
            this.radLblSRtype.Name = "radLblSRtype";
            this.radLblSRtype.Size = new System.Drawing.Size(59, 18);
            this.radLblSRtype.TabIndex = 143;
            this.radLblSRtype.Text = "Spring No.";
            // 
            // radLblActTorqueNm
            // 
            this.radLblActTorqueNm.Location = new System.Drawing.Point(268, 84);
            this.radLblActTorqueNm.Name = "radLblActTorqueNm";
            this.radLblActTorqueNm.Size = new System.Drawing.Size(33, 18);
            this.radLblActTorqueNm.TabIndex = 141;
            this.radLblActTorqueNm.Text = "lbf-in";
            // 
            // radTxtActTorque
            // 
            this.radTxtActTorque.Enabled = false;
            this.radTxtActTorque.Location = new System.Drawing.Point(184, 82);
            this.radTxtActTorque.MaxLength = 7;
            this.radTxtActTorque.Name = "radTxtActTorque";
            this.radTxtActTorque.Size = new System.Drawing.Size(77, 20);
            this.radTxtActTorque.TabIndex = 139;

            // 
            // radLblDATorq
            // 
            this.radLblDATorq.Location = new System.Drawing.Point(14, 84);
            this.radLblDATorq.Name = "radLblDATorq";
            this.radLblDATorq.Size = new System.Drawing.Size(88, 18);
            this.radLblDATorq.TabIndex = 140;
            this.radLblDATorq.Text = "Actuator Torque";
            // 
            // radLblActSize
            // 
            this.radLblActSize.Location = new System.Drawing.Point(14, 28);
            this.radLblActSize.Name = "radLblActSize";
            this.radLblActSize.Size = new System.Drawing.Size(72, 18);
            this.radLblActSize.TabIndex = 36;
            this.radLblActSize.Text = "Actuator Size";
            // 
            // radTxtActSize
            // 
            this.radTxtActSize.Enabled = false;
            this.radTxtActSize.Location = new System.Drawing.Point(184, 26);
            this.radTxtActSize.Name = "radTxtActSize";
            this.radTxtActSize.Size = new System.Drawing.Size(77, 20);
            this.radTxtActSize.TabIndex = 35;

            #region VERIFICATION

            //=======UI  for VERIFICATION SPRING RETURN
            EmptyPanel.Dock = DockStyle.Fill;
            EmptyPanel.Location = new System.Drawing.Point(0, 0);
            EmptyPanel.Name = "EmptyPanel";
            EmptyPanel.Size = new System.Drawing.Size(876, 612);
            EmptyPanel.TabIndex = 151;
            EmptyPanel.Visible = false;

            // 
            // rpvpActuator_SRV
            // 
            this.rpvpActuator_SRV.Controls.Add(this.radGrpVerification_SRV);
            this.rpvpActuator_SRV.Controls.Add(this.radGrpResults_SRV);
            this.rpvpActuator_SRV.Controls.Add(this.radGrpFactorInv_SRV);
            this.rpvpActuator_SRV.Controls.Add(this.radGrpValveDetails_SRV);
            this.rpvpActuator_SRV.Controls.Add(this.radGroup_SRVInputs);
            this.rpvpActuator_SRV.Location = new System.Drawing.Point(10, 37);
            this.rpvpActuator_SRV.Name = "rpvpActuator_SRV";
            this.rpvpActuator_SRV.Size = new System.Drawing.Size(876, 612);
            this.rpvpActuator_SRV.Tag = "Actuator";
            this.rpvpActuator_SRV.Text = "Actuator";
            // 
            // radGrpVerification_SRV
            // 
            this.radGrpVerification_SRV.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGrpVerification_SRV.Controls.Add(this.radLblControlRangeSymbol_2);
            this.radGrpVerification_SRV.Controls.Add(this.LblControlability_Status);
            this.radGrpVerification_SRV.Controls.Add(this.LblControlRange);
            this.radGrpVerification_SRV.Controls.Add(this.radLabel58);
            this.radGrpVerification_SRV.Controls.Add(this.radLblControlRange_Status);
            this.radGrpVerification_SRV.Controls.Add(this.radLabel56);
            this.radGrpVerification_SRV.Controls.Add(this.radLabel53);
            this.radGrpVerification_SRV.Controls.Add(this.radLblControlRangeSymbol_1);
            this.radGrpVerification_SRV.Controls.Add(this.LblMinPressureOrSetPress);
            this.radGrpVerification_SRV.Controls.Add(this.radLabel55);
            this.radGrpVerification_SRV.Controls.Add(this.radLblStifnessRatio_Status);
            this.radGrpVerification_SRV.Controls.Add(this.radlblStifnessSymbol_SRV);
            this.radGrpVerification_SRV.Controls.Add(this.radLabel52);
            this.radGrpVerification_SRV.Controls.Add(this.radLabel51);
            this.radGrpVerification_SRV.Controls.Add(this.radLabel50);
            this.radGrpVerification_SRV.Controls.Add(this.radLabel49);
            this.radGrpVerification_SRV.HeaderText = "Verification";
            this.radGrpVerification_SRV.Location = new System.Drawing.Point(0, 415);
            this.radGrpVerification_SRV.Name = "radGrpVerification_SRV";
            this.radGrpVerification_SRV.Size = new System.Drawing.Size(874, 160);
            this.radGrpVerification_SRV.TabIndex = 146;
            this.radGrpVerification_SRV.Text = "Verification";
            // 
            // radLblControlRangeSymbol_2
            // 
            this.radLblControlRangeSymbol_2.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.radLblControlRangeSymbol_2.Location = new System.Drawing.Point(314, 95);
            this.radLblControlRangeSymbol_2.Name = "radLblControlRangeSymbol_2";
            this.radLblControlRangeSymbol_2.Size = new System.Drawing.Size(21, 19);
            this.radLblControlRangeSymbol_2.TabIndex = 199;
            this.radLblControlRangeSymbol_2.Text = "lbl";
            // 
            // LblControlability_Status
            // 
            this.LblControlability_Status.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.LblControlability_Status.Location = new System.Drawing.Point(560, 128);
            this.LblControlability_Status.Name = "LblControlability_Status";
            this.LblControlability_Status.Size = new System.Drawing.Size(42, 19);
            this.LblControlability_Status.TabIndex = 198;
            this.LblControlability_Status.Text = "label1";
            // 
            // LblControlRange
            // 
            this.LblControlRange.Location = new System.Drawing.Point(355, 128);
            this.LblControlRange.Name = "LblControlRange";
            this.LblControlRange.Size = new System.Drawing.Size(84, 18);
            this.LblControlRange.TabIndex = 197;
            this.LblControlRange.Text = "Dynamic Range";
            // 
            // radLabel58
            // 
            this.radLabel58.Location = new System.Drawing.Point(355, 95);
            this.radLabel58.Name = "radLabel58";
            this.radLabel58.Size = new System.Drawing.Size(97, 18);
            this.radLabel58.TabIndex = 196;
            this.radLabel58.Text = "max control range";
            // 
            // radLblControlRange_Status
            // 
            this.radLblControlRange_Status.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.radLblControlRange_Status.Location = new System.Drawing.Point(560, 81);
            this.radLblControlRange_Status.Name = "radLblControlRange_Status";
            this.radLblControlRange_Status.Size = new System.Drawing.Size(42, 19);
            this.radLblControlRange_Status.TabIndex = 193;
            this.radLblControlRange_Status.Text = "label1";
            // 
            // radLabel56
            // 
            this.radLabel56.Location = new System.Drawing.Point(183, 128);
            this.radLabel56.Name = "radLabel56";
            this.radLabel56.Size = new System.Drawing.Size(103, 18);
            this.radLabel56.TabIndex = 192;
            this.radLabel56.Text = "% Semi Offset / Set";
            // 
            // radLabel53
            // 
            this.radLabel53.Location = new System.Drawing.Point(8, 128);
            this.radLabel53.Name = "radLabel53";
            this.radLabel53.Size = new System.Drawing.Size(76, 18);
            this.radLabel53.TabIndex = 191;
            this.radLabel53.Text = "Controllability";
            // 
            // radLblControlRangeSymbol_1
            // 
            this.radLblControlRangeSymbol_1.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.radLblControlRangeSymbol_1.Location = new System.Drawing.Point(314, 68);
            this.radLblControlRangeSymbol_1.Name = "radLblControlRangeSymbol_1";
            this.radLblControlRangeSymbol_1.Size = new System.Drawing.Size(21, 19);
            this.radLblControlRangeSymbol_1.TabIndex = 190;
            this.radLblControlRangeSymbol_1.Text = "lbl";
            // 
            // LblMinPressureOrSetPress
            // 
            this.LblMinPressureOrSetPress.Location = new System.Drawing.Point(351, 68);
            this.LblMinPressureOrSetPress.Name = "LblMinPressureOrSetPress";
            this.LblMinPressureOrSetPress.Size = new System.Drawing.Size(102, 18);
            this.LblMinPressureOrSetPress.TabIndex = 189;
            this.LblMinPressureOrSetPress.Text = " min control range ";
            // 
            // radLabel55
            // 
            this.radLabel55.Location = new System.Drawing.Point(183, 81);
            this.radLabel55.Name = "radLabel55";
            this.radLabel55.Size = new System.Drawing.Size(67, 18);
            this.radLabel55.TabIndex = 188;
            this.radLabel55.Text = "Set pressure";
            // 
            // radLblStifnessRatio_Status
            // 
            this.radLblStifnessRatio_Status.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.radLblStifnessRatio_Status.Location = new System.Drawing.Point(560, 32);
            this.radLblStifnessRatio_Status.Name = "radLblStifnessRatio_Status";
            this.radLblStifnessRatio_Status.Size = new System.Drawing.Size(42, 19);
            this.radLblStifnessRatio_Status.TabIndex = 187;
            this.radLblStifnessRatio_Status.Text = "label1";
            // 
            // radlblStifnessSymbol_SRV
            // 
            this.radlblStifnessSymbol_SRV.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.radlblStifnessSymbol_SRV.Location = new System.Drawing.Point(314, 32);
            this.radlblStifnessSymbol_SRV.Name = "radlblStifnessSymbol_SRV";
            this.radlblStifnessSymbol_SRV.Size = new System.Drawing.Size(21, 19);
            this.radlblStifnessSymbol_SRV.TabIndex = 186;
            this.radlblStifnessSymbol_SRV.Text = "lbl";
            // 
            // radLabel52
            // 
            this.radLabel52.Location = new System.Drawing.Point(8, 81);
            this.radLabel52.Name = "radLabel52";
            this.radLabel52.Size = new System.Drawing.Size(130, 18);
            this.radLabel52.TabIndex = 28;
            this.radLabel52.Text = "Control Range Suitability";
            // 
            // radLabel51
            // 
            this.radLabel51.Location = new System.Drawing.Point(351, 32);
            this.radLabel51.Name = "radLabel51";
            this.radLabel51.Size = new System.Drawing.Size(64, 18);
            this.radLabel51.TabIndex = 27;
            this.radLabel51.Text = "Semi Offset";
            // 
            // radLabel50
            // 
            this.radLabel50.Location = new System.Drawing.Point(183, 32);
            this.radLabel50.Name = "radLabel50";
            this.radLabel50.Size = new System.Drawing.Size(79, 18);
            this.radLabel50.TabIndex = 26;
            this.radLabel50.Text = "Thrust balance";
            // 
            // radLabel49
            // 
            this.radLabel49.Location = new System.Drawing.Point(8, 32);
            this.radLabel49.Name = "radLabel49";
            this.radLabel49.Size = new System.Drawing.Size(77, 18);
            this.radLabel49.TabIndex = 25;
            this.radLabel49.Text = "Stiffness Ratio";
            // 
            // radGrpResults_SRV
            // 
            this.radGrpResults_SRV.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGrpResults_SRV.Controls.Add(this.lblThrustBalUnit);
            this.radGrpResults_SRV.Controls.Add(this.lblP_allUnit);
            this.radGrpResults_SRV.Controls.Add(this.lblSemiOffSetUnit);
            this.radGrpResults_SRV.Controls.Add(this.label29);
            this.radGrpResults_SRV.Controls.Add(this.label25);
            this.radGrpResults_SRV.Controls.Add(this.radTxtP_all);
            this.radGrpResults_SRV.Controls.Add(this.radLabel63);
            this.radGrpResults_SRV.Controls.Add(this.radTxtLoad2_SRV);
            this.radGrpResults_SRV.Controls.Add(this.radLabel57);
            this.radGrpResults_SRV.Controls.Add(this.radTxtLoad1_SRV);
            this.radGrpResults_SRV.Controls.Add(this.radLabel54);
            this.radGrpResults_SRV.Controls.Add(this.radTxtPercentSemiOffSet);
            this.radGrpResults_SRV.Controls.Add(this.radLabel48);
            this.radGrpResults_SRV.Controls.Add(this.radTxtSemiOffset);
            this.radGrpResults_SRV.Controls.Add(this.radLabel46);
            this.radGrpResults_SRV.Controls.Add(this.radTxtThrustBalance);
            this.radGrpResults_SRV.Controls.Add(this.radLabel43);
            this.radGrpResults_SRV.Controls.Add(this.rdbtnToolTip_Loads);
            this.radGrpResults_SRV.HeaderText = "Results";
            this.radGrpResults_SRV.Location = new System.Drawing.Point(0, 323);
            this.radGrpResults_SRV.Name = "radGrpResults_SRV";
            this.radGrpResults_SRV.Size = new System.Drawing.Size(874, 85);
            this.radGrpResults_SRV.TabIndex = 145;
            this.radGrpResults_SRV.Text = "Results";
            // 
            // lblThrustBalUnit
            // 
            this.lblThrustBalUnit.AutoSize = true;
            this.lblThrustBalUnit.Location = new System.Drawing.Point(251, 33);
            this.lblThrustBalUnit.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblThrustBalUnit.Name = "lblThrustBalUnit";
            this.lblThrustBalUnit.Size = new System.Drawing.Size(37, 20);
            this.lblThrustBalUnit.TabIndex = 195;
            this.lblThrustBalUnit.Text = "bar(g)";
            // 
            // lblP_allUnit
            // 
            this.lblP_allUnit.AutoSize = true;
            this.lblP_allUnit.Location = new System.Drawing.Point(800, 62);
            this.lblP_allUnit.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblP_allUnit.Name = "lblP_allUnit";
            this.lblP_allUnit.Size = new System.Drawing.Size(37, 20);
            this.lblP_allUnit.TabIndex = 194;
            this.lblP_allUnit.Text = "bar(g)";
            // 
            // lblSemiOffSetUnit
            // 
            this.lblSemiOffSetUnit.AutoSize = true;
            this.lblSemiOffSetUnit.Location = new System.Drawing.Point(568, 33);
            this.lblSemiOffSetUnit.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblSemiOffSetUnit.Name = "lblSemiOffSetUnit";
            this.lblSemiOffSetUnit.Size = new System.Drawing.Size(46, 20);
            this.lblSemiOffSetUnit.TabIndex = 193;
            this.lblSemiOffSetUnit.Text = "kgf/cm²";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(568, 62);
            this.label29.MinimumSize = new System.Drawing.Size(0, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 20);
            this.label29.TabIndex = 192;
            this.label29.Text = "kgf";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(251, 62);
            this.label25.MinimumSize = new System.Drawing.Size(0, 20);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 20);
            this.label25.TabIndex = 191;
            this.label25.Text = "kgf";
            // 
            // radTxtP_all
            // 
            this.radTxtP_all.Enabled = false;
            this.radTxtP_all.Location = new System.Drawing.Point(670, 59);
            this.radTxtP_all.Name = "radTxtP_all";
            this.radTxtP_all.Size = new System.Drawing.Size(127, 20);
            this.radTxtP_all.TabIndex = 163;
            this.radTxtP_all.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // radLabel63
            // 
            this.radLabel63.Location = new System.Drawing.Point(634, 59);
            this.radLabel63.Name = "radLabel63";
            this.radLabel63.Size = new System.Drawing.Size(29, 18);
            this.radLabel63.TabIndex = 162;
            this.radLabel63.Text = "p_all";
            // 
            // radTxtLoad2_SRV
            // 
            this.radTxtLoad2_SRV.Enabled = false;
            this.radTxtLoad2_SRV.Location = new System.Drawing.Point(429, 59);
            this.radTxtLoad2_SRV.Name = "radTxtLoad2_SRV";
            this.radTxtLoad2_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtLoad2_SRV.TabIndex = 161;
            // 
            // radLabel57
            // 
            this.radLabel57.Location = new System.Drawing.Point(319, 59);
            this.radLabel57.Name = "radLabel57";
            this.radLabel57.Size = new System.Drawing.Size(41, 18);
            this.radLabel57.TabIndex = 160;
            this.radLabel57.Text = "Load_2";
            // 
            // radTxtLoad1_SRV
            // 
            this.radTxtLoad1_SRV.Enabled = false;
            this.radTxtLoad1_SRV.Location = new System.Drawing.Point(111, 59);
            this.radTxtLoad1_SRV.Name = "radTxtLoad1_SRV";
            this.radTxtLoad1_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtLoad1_SRV.TabIndex = 159;
            // 
            // radLabel54
            // 
            this.radLabel54.Location = new System.Drawing.Point(8, 59);
            this.radLabel54.Name = "radLabel54";
            this.radLabel54.Size = new System.Drawing.Size(41, 18);
            this.radLabel54.TabIndex = 30;
            this.radLabel54.Text = "Load_1";
            // 
            // radTxtPercentSemiOffSet
            // 
            this.radTxtPercentSemiOffSet.Enabled = false;
            this.radTxtPercentSemiOffSet.Location = new System.Drawing.Point(742, 27);
            this.radTxtPercentSemiOffSet.Name = "radTxtPercentSemiOffSet";
            this.radTxtPercentSemiOffSet.Size = new System.Drawing.Size(122, 20);
            this.radTxtPercentSemiOffSet.TabIndex = 29;
            // 
            // radLabel48
            // 
            this.radLabel48.Location = new System.Drawing.Point(634, 27);
            this.radLabel48.Name = "radLabel48";
            this.radLabel48.Size = new System.Drawing.Size(103, 18);
            this.radLabel48.TabIndex = 28;
            this.radLabel48.Text = "% Semi Offset / Set";
            // 
            // radTxtSemiOffset
            // 
            this.radTxtSemiOffset.Enabled = false;
            this.radTxtSemiOffset.Location = new System.Drawing.Point(429, 27);
            this.radTxtSemiOffset.Name = "radTxtSemiOffset";
            this.radTxtSemiOffset.Size = new System.Drawing.Size(137, 20);
            this.radTxtSemiOffset.TabIndex = 27;
            // 
            // radLabel46
            // 
            this.radLabel46.Location = new System.Drawing.Point(319, 27);
            this.radLabel46.Name = "radLabel46";
            this.radLabel46.Size = new System.Drawing.Size(64, 18);
            this.radLabel46.TabIndex = 26;
            this.radLabel46.Text = "Semi Offset";
            // 
            // radTxtThrustBalance
            // 
            this.radTxtThrustBalance.Enabled = false;
            this.radTxtThrustBalance.Location = new System.Drawing.Point(111, 27);
            this.radTxtThrustBalance.Name = "radTxtThrustBalance";
            this.radTxtThrustBalance.Size = new System.Drawing.Size(137, 20);
            this.radTxtThrustBalance.TabIndex = 25;
            // 
            // radLabel43
            // 
            this.radLabel43.Location = new System.Drawing.Point(8, 27);
            this.radLabel43.Name = "radLabel43";
            this.radLabel43.Size = new System.Drawing.Size(79, 18);
            this.radLabel43.TabIndex = 24;
            this.radLabel43.Text = "Thrust balance";
            // 
            // rdbtnToolTip_Loads
            // 
            this.rdbtnToolTip_Loads.Image = ((System.Drawing.Image)(resources.GetObject("rdbtnToolTip_Loads.Image")));
            this.rdbtnToolTip_Loads.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbtnToolTip_Loads.Location = new System.Drawing.Point(595, 59);
            this.rdbtnToolTip_Loads.Name = "rdbtnToolTip_Loads";
            this.rdbtnToolTip_Loads.Size = new System.Drawing.Size(22, 20);
            this.rdbtnToolTip_Loads.TabIndex = 22;
            this.rdbtnToolTip_Loads.ScreenTipNeeded += new Telerik.WinControls.ScreenTipNeededEventHandler(this.rdbtnToolTip_Loads_ScreenTipNeeded);

            // 
            // radGrpFactorInv_SRV
            // 
            this.radGrpFactorInv_SRV.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGrpFactorInv_SRV.Controls.Add(this.lblMaxControlUnit);
            this.radGrpFactorInv_SRV.Controls.Add(this.lblMinControlUnit);
            this.radGrpFactorInv_SRV.Controls.Add(this.radTxtMaxContrlRange);
            this.radGrpFactorInv_SRV.Controls.Add(this.radLabel66);
            this.radGrpFactorInv_SRV.Controls.Add(this.radTxtMinContrlRange);
            this.radGrpFactorInv_SRV.Controls.Add(this.radLabel65);
            this.radGrpFactorInv_SRV.Controls.Add(this.radTxtSpringNo_SRV);
            this.radGrpFactorInv_SRV.Controls.Add(this.radLabel62);
            this.radGrpFactorInv_SRV.Controls.Add(this.radTxtSensingElem_SRV);
            this.radGrpFactorInv_SRV.Controls.Add(this.radLabel41);
            this.radGrpFactorInv_SRV.Controls.Add(this.label36);
            this.radGrpFactorInv_SRV.Controls.Add(this.label37);
            this.radGrpFactorInv_SRV.Controls.Add(this.label39);
            this.radGrpFactorInv_SRV.Controls.Add(this.label40);
            this.radGrpFactorInv_SRV.Controls.Add(this.radLabel42);
            this.radGrpFactorInv_SRV.Controls.Add(this.radTxtSeatDia_SRV);
            this.radGrpFactorInv_SRV.Controls.Add(this.radLabel44);
            this.radGrpFactorInv_SRV.Controls.Add(this.radTxtSeatArea_SRV);
            this.radGrpFactorInv_SRV.Controls.Add(this.radTxtCageDia_SRV);
            this.radGrpFactorInv_SRV.Controls.Add(this.radLabel45);
            this.radGrpFactorInv_SRV.Controls.Add(this.radLabel47);
            this.radGrpFactorInv_SRV.Controls.Add(this.radTxtCageArea_SRV);
            this.radGrpFactorInv_SRV.HeaderText = "Factors Involved";
            this.radGrpFactorInv_SRV.Location = new System.Drawing.Point(0, 204);
            this.radGrpFactorInv_SRV.Name = "radGrpFactorInv_SRV";
            this.radGrpFactorInv_SRV.Size = new System.Drawing.Size(874, 112);
            this.radGrpFactorInv_SRV.TabIndex = 144;
            this.radGrpFactorInv_SRV.Text = "Factors Involved";
            // 
            // lblMaxControlUnit
            // 
            this.lblMaxControlUnit.AutoSize = true;
            this.lblMaxControlUnit.Location = new System.Drawing.Point(568, 89);
            this.lblMaxControlUnit.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblMaxControlUnit.Name = "lblMaxControlUnit";
            this.lblMaxControlUnit.Size = new System.Drawing.Size(37, 20);
            this.lblMaxControlUnit.TabIndex = 191;
            this.lblMaxControlUnit.Text = "bar(g)";
            // 
            // lblMinControlUnit
            // 
            this.lblMinControlUnit.AutoSize = true;
            this.lblMinControlUnit.Location = new System.Drawing.Point(251, 90);
            this.lblMinControlUnit.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblMinControlUnit.Name = "lblMinControlUnit";
            this.lblMinControlUnit.Size = new System.Drawing.Size(37, 20);
            this.lblMinControlUnit.TabIndex = 190;
            this.lblMinControlUnit.Text = "bar(g)";
            // 
            // radTxtMaxContrlRange
            // 
            this.radTxtMaxContrlRange.Enabled = false;
            this.radTxtMaxContrlRange.Location = new System.Drawing.Point(429, 86);
            this.radTxtMaxContrlRange.Name = "radTxtMaxContrlRange";
            this.radTxtMaxContrlRange.Size = new System.Drawing.Size(137, 20);
            this.radTxtMaxContrlRange.TabIndex = 189;
            // 
            // radLabel66
            // 
            this.radLabel66.Location = new System.Drawing.Point(319, 86);
            this.radLabel66.Name = "radLabel66";
            this.radLabel66.Size = new System.Drawing.Size(98, 18);
            this.radLabel66.TabIndex = 188;
            this.radLabel66.Text = "Max control range";
            // 
            // radTxtMinContrlRange
            // 
            this.radTxtMinContrlRange.Enabled = false;
            this.radTxtMinContrlRange.Location = new System.Drawing.Point(111, 86);
            this.radTxtMinContrlRange.Name = "radTxtMinContrlRange";
            this.radTxtMinContrlRange.Size = new System.Drawing.Size(137, 20);
            this.radTxtMinContrlRange.TabIndex = 187;
            // 
            // radLabel65
            // 
            this.radLabel65.Location = new System.Drawing.Point(8, 86);
            this.radLabel65.Name = "radLabel65";
            this.radLabel65.Size = new System.Drawing.Size(96, 18);
            this.radLabel65.TabIndex = 186;
            this.radLabel65.Text = "Min control range";
            // 
            // radTxtSpringNo_SRV
            // 
            this.radTxtSpringNo_SRV.Enabled = false;
            this.radTxtSpringNo_SRV.Location = new System.Drawing.Point(705, 54);
            this.radTxtSpringNo_SRV.Name = "radTxtSpringNo_SRV";
            this.radTxtSpringNo_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtSpringNo_SRV.TabIndex = 185;
            // 
            // radLabel62
            // 
            this.radLabel62.Location = new System.Drawing.Point(611, 54);
            this.radLabel62.Name = "radLabel62";
            this.radLabel62.Size = new System.Drawing.Size(59, 18);
            this.radLabel62.TabIndex = 184;
            this.radLabel62.Text = "Spring No.";
            // 
            // radTxtSensingElem_SRV
            // 
            this.radTxtSensingElem_SRV.Enabled = false;
            this.radTxtSensingElem_SRV.Location = new System.Drawing.Point(705, 22);
            this.radTxtSensingElem_SRV.Name = "radTxtSensingElem_SRV";
            this.radTxtSensingElem_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtSensingElem_SRV.TabIndex = 183;
            // 
            // radLabel41
            // 
            this.radLabel41.Location = new System.Drawing.Point(611, 22);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(75, 18);
            this.radLabel41.TabIndex = 182;
            this.radLabel41.Text = "Sensing Elem.";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(568, 63);
            this.label36.MinimumSize = new System.Drawing.Size(0, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(25, 20);
            this.label36.TabIndex = 181;
            this.label36.Text = "cm²";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(568, 30);
            this.label37.MinimumSize = new System.Drawing.Size(0, 20);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(25, 20);
            this.label37.TabIndex = 180;
            this.label37.Text = "mm";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(251, 62);
            this.label39.MinimumSize = new System.Drawing.Size(0, 20);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(25, 20);
            this.label39.TabIndex = 177;
            this.label39.Text = "cm²";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(251, 29);
            this.label40.MinimumSize = new System.Drawing.Size(0, 20);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(25, 20);
            this.label40.TabIndex = 176;
            this.label40.Text = "mm";
            // 
            // radLabel42
            // 
            this.radLabel42.Location = new System.Drawing.Point(8, 22);
            this.radLabel42.Name = "radLabel42";
            this.radLabel42.Size = new System.Drawing.Size(47, 18);
            this.radLabel42.TabIndex = 22;
            this.radLabel42.Text = "Seat Dia";
            // 
            // radTxtSeatDia_SRV
            // 
            this.radTxtSeatDia_SRV.Enabled = false;
            this.radTxtSeatDia_SRV.Location = new System.Drawing.Point(111, 22);
            this.radTxtSeatDia_SRV.Name = "radTxtSeatDia_SRV";
            this.radTxtSeatDia_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtSeatDia_SRV.TabIndex = 21;
            // 
            // radLabel44
            // 
            this.radLabel44.Location = new System.Drawing.Point(8, 54);
            this.radLabel44.Name = "radLabel44";
            this.radLabel44.Size = new System.Drawing.Size(54, 18);
            this.radLabel44.TabIndex = 23;
            this.radLabel44.Text = "Seat Area";
            // 
            // radTxtSeatArea_SRV
            // 
            this.radTxtSeatArea_SRV.Enabled = false;
            this.radTxtSeatArea_SRV.Location = new System.Drawing.Point(111, 54);
            this.radTxtSeatArea_SRV.Name = "radTxtSeatArea_SRV";
            this.radTxtSeatArea_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtSeatArea_SRV.TabIndex = 24;
            // 
            // radTxtCageDia_SRV
            // 
            this.radTxtCageDia_SRV.Enabled = false;
            this.radTxtCageDia_SRV.Location = new System.Drawing.Point(429, 22);
            this.radTxtCageDia_SRV.Name = "radTxtCageDia_SRV";
            this.radTxtCageDia_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtCageDia_SRV.TabIndex = 25;
            // 
            // radLabel45
            // 
            this.radLabel45.Location = new System.Drawing.Point(319, 22);
            this.radLabel45.Name = "radLabel45";
            this.radLabel45.Size = new System.Drawing.Size(51, 18);
            this.radLabel45.TabIndex = 26;
            this.radLabel45.Text = "Cage Dia";
            // 
            // radLabel47
            // 
            this.radLabel47.Location = new System.Drawing.Point(319, 54);
            this.radLabel47.Name = "radLabel47";
            this.radLabel47.Size = new System.Drawing.Size(58, 18);
            this.radLabel47.TabIndex = 27;
            this.radLabel47.Text = "Cage Area";
            // 
            // radTxtCageArea_SRV
            // 
            this.radTxtCageArea_SRV.Enabled = false;
            this.radTxtCageArea_SRV.Location = new System.Drawing.Point(429, 54);
            this.radTxtCageArea_SRV.Name = "radTxtCageArea_SRV";
            this.radTxtCageArea_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtCageArea_SRV.TabIndex = 28;
            // 
            // radGrpValveDetails_SRV
            // 
            this.radGrpValveDetails_SRV.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGrpValveDetails_SRV.Controls.Add(this.lblActDeltaPUnit);
            this.radGrpValveDetails_SRV.Controls.Add(this.lblActP1Unit);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtMaxPD_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel40);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtP1_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel33);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtSensing_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtApplication_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel31);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel39);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtFlowAction_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtRatingClass_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtValveSize_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.csSpecOptionBalancing_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtValveStroke_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radTxtPortSize_SRV);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel32);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel34);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel35);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel36);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel37);
            this.radGrpValveDetails_SRV.Controls.Add(this.radLabel38);
            this.radGrpValveDetails_SRV.HeaderText = "Valve Details";
            this.radGrpValveDetails_SRV.Location = new System.Drawing.Point(0, 1);
            this.radGrpValveDetails_SRV.Name = "radGrpValveDetails_SRV";
            this.radGrpValveDetails_SRV.Size = new System.Drawing.Size(874, 126);
            this.radGrpValveDetails_SRV.TabIndex = 143;
            this.radGrpValveDetails_SRV.Text = "Valve Details";
            // 
            // lblActDeltaPUnit
            // 
            this.lblActDeltaPUnit.AutoSize = true;
            this.lblActDeltaPUnit.Location = new System.Drawing.Point(825, 100);
            this.lblActDeltaPUnit.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblActDeltaPUnit.Name = "lblActDeltaPUnit";
            this.lblActDeltaPUnit.Size = new System.Drawing.Size(24, 20);
            this.lblActDeltaPUnit.TabIndex = 181;
            this.lblActDeltaPUnit.Text = "bar";
            // 
            // lblActP1Unit
            // 
            this.lblActP1Unit.AutoSize = true;
            this.lblActP1Unit.Location = new System.Drawing.Point(683, 100);
            this.lblActP1Unit.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblActP1Unit.Name = "lblActP1Unit";
            this.lblActP1Unit.Size = new System.Drawing.Size(37, 20);
            this.lblActP1Unit.TabIndex = 180;
            this.lblActP1Unit.Text = "bar(g)";
            // 
            // radTxtMaxPD_SRV
            // 
            this.radTxtMaxPD_SRV.Enabled = false;
            this.radTxtMaxPD_SRV.Location = new System.Drawing.Point(766, 93);
            this.radTxtMaxPD_SRV.Name = "radTxtMaxPD_SRV";
            this.radTxtMaxPD_SRV.Size = new System.Drawing.Size(57, 20);
            this.radTxtMaxPD_SRV.TabIndex = 160;
            // 
            // radLabel40
            // 
            this.radLabel40.Location = new System.Drawing.Point(743, 93);
            this.radLabel40.Name = "radLabel40";
            this.radLabel40.Size = new System.Drawing.Size(20, 18);
            this.radLabel40.TabIndex = 159;
            this.radLabel40.Text = "Δp";
            // 
            // radTxtP1_SRV
            // 
            this.radTxtP1_SRV.Enabled = false;
            this.radTxtP1_SRV.Location = new System.Drawing.Point(630, 93);
            this.radTxtP1_SRV.Name = "radTxtP1_SRV";
            this.radTxtP1_SRV.Size = new System.Drawing.Size(50, 20);
            this.radTxtP1_SRV.TabIndex = 158;
            // 
            // radLabel33
            // 
            this.radLabel33.Location = new System.Drawing.Point(607, 93);
            this.radLabel33.Name = "radLabel33";
            this.radLabel33.Size = new System.Drawing.Size(19, 18);
            this.radLabel33.TabIndex = 157;
            this.radLabel33.Text = "P1";
            // 
            // radTxtSensing_SRV
            // 
            this.radTxtSensing_SRV.Enabled = false;
            this.radTxtSensing_SRV.Location = new System.Drawing.Point(429, 93);
            this.radTxtSensing_SRV.Name = "radTxtSensing_SRV";
            this.radTxtSensing_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtSensing_SRV.TabIndex = 156;
            // 
            // radTxtApplication_SRV
            // 
            this.radTxtApplication_SRV.Enabled = false;
            this.radTxtApplication_SRV.Location = new System.Drawing.Point(111, 93);
            this.radTxtApplication_SRV.Name = "radTxtApplication_SRV";
            this.radTxtApplication_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtApplication_SRV.TabIndex = 154;
            // 
            // radLabel31
            // 
            this.radLabel31.Location = new System.Drawing.Point(8, 93);
            this.radLabel31.Name = "radLabel31";
            this.radLabel31.Size = new System.Drawing.Size(63, 18);
            this.radLabel31.TabIndex = 153;
            this.radLabel31.Text = "Application";
            // 
            // radLabel39
            // 
            this.radLabel39.Location = new System.Drawing.Point(319, 93);
            this.radLabel39.Name = "radLabel39";
            this.radLabel39.Size = new System.Drawing.Size(45, 18);
            this.radLabel39.TabIndex = 155;
            this.radLabel39.Text = "Sensing";
            // 
            // radTxtFlowAction_SRV
            // 
            this.radTxtFlowAction_SRV.Enabled = false;
            this.radTxtFlowAction_SRV.Location = new System.Drawing.Point(111, 58);
            this.radTxtFlowAction_SRV.Name = "radTxtFlowAction_SRV";
            this.radTxtFlowAction_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtFlowAction_SRV.TabIndex = 152;
            // 
            // radTxtRatingClass_SRV
            // 
            this.radTxtRatingClass_SRV.Enabled = false;
            this.radTxtRatingClass_SRV.Location = new System.Drawing.Point(429, 25);
            this.radTxtRatingClass_SRV.Name = "radTxtRatingClass_SRV";
            this.radTxtRatingClass_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtRatingClass_SRV.TabIndex = 149;
            // 
            // radTxtValveSize_SRV
            // 
            this.radTxtValveSize_SRV.Enabled = false;
            this.radTxtValveSize_SRV.Location = new System.Drawing.Point(111, 25);
            this.radTxtValveSize_SRV.Name = "radTxtValveSize_SRV";
            this.radTxtValveSize_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtValveSize_SRV.TabIndex = 148;
            // 
            // csSpecOptionBalancing_SRV
            // 
            this.csSpecOptionBalancing_SRV.AttributeId = 0;
            this.csSpecOptionBalancing_SRV.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.csSpecOptionBalancing_SRV.HideInvalidValues = false;
            this.csSpecOptionBalancing_SRV.Location = new System.Drawing.Point(705, 58);
            this.csSpecOptionBalancing_SRV.Name = "csSpecOptionBalancing_SRV";
            this.csSpecOptionBalancing_SRV.ProductId = 0;
            this.csSpecOptionBalancing_SRV.Size = new System.Drawing.Size(137, 20);
            this.csSpecOptionBalancing_SRV.Spec = null;
            this.csSpecOptionBalancing_SRV.TabIndex = 145;
            // 
            // radTxtValveStroke_SRV
            // 
            this.radTxtValveStroke_SRV.Enabled = false;
            this.radTxtValveStroke_SRV.Location = new System.Drawing.Point(429, 58);
            this.radTxtValveStroke_SRV.Name = "radTxtValveStroke_SRV";
            this.radTxtValveStroke_SRV.Size = new System.Drawing.Size(137, 20);
            this.radTxtValveStroke_SRV.TabIndex = 140;
            // 
            // radTxtPortSize_SRV
            // 
            this.radTxtPortSize_SRV.Enabled = false;
            #endregion
        }
         #endregion

    }

}
