/*
 * Sizes an actuator for the current line item by walking rule-engine option sets and writing each
 * chosen value into LineItemBL.SpecSet and onto the form's text boxes. ActuatorCal reads the
 * actuator and valve component ids and prepares the torque inputs. It then runs one branch chosen
 * by actuator type: double acting, spring return, hydraulic double acting, hydraulic spring return
 * or RSLT. Each branch clears dependent selections and calls RuleEngine.EvaluateRules after every
 * change, so the isValid flags it reads reflect the picks made so far. Afterwards it recalculates
 * total torque, sets the status label and tab icon, and refreshes the spec grid while
 * SupperessSpecoutRule stays on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Linq;
using Telerik.WinControls.UI;
using UOMConversion;
using RuleEngine;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls;
using Shared;
using BL.CPQ;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using System.Net.Mail;
using static Shared.CommonShared;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Line Item Module
    /// </summary>
    public partial class Lineitems : Common.MDIChild
    {
        #region Actuator Calculation

        public void ActuatorCal()
        {
            try
            {
                // Spec-out rules are suppressed while this method sets and clears values
                // repeatedly. The flag is turned back off at the end of the method.
                LineItemBL.SupperessSpecoutRule = true;                
                // The returned id also serves as the actuator type. It is compared against
                // ActuatorType values to choose a branch and against 76790 for special handling. A
                // value of -1 is treated throughout as no actuator component. That skips the
                // preparation block below and the status block at the end, and it hides the
                // selection panels when the Actuator page is showing.
                int _actuatorTypeID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(ProductType.Actuator));
                // The valve id is only ever compared against -1. Every sizing branch requires some
                // other value. On the Actuator page, a -1 here hides both selection groups even
                // when an actuator component exists.
                int _valveID = LineItemBL.GetComponentIdOfCompType(Convert.ToInt32(ProductType.Valve));

                // All input preparation happens inside this block. With no actuator component, the
                // torque fields keep their previous text and radTxtActSize is not cleared here.
                if (_actuatorTypeID != -1)
                {
                    // The actuator execution is forced to a fixed option whenever a valve
                    // component is present and the attribute exists.
                    if (_valveID != -1 && LineItemBL.SpecSet[Attributes.ActuatorExecution] != null)
                        LineItemBL.SpecSet[Attributes.ActuatorExecution].ValueId = 505;

                    // Sizing stops when no service condition exists, because the torque inputs
                    // depend on one.
                    if (LineItemBL.ServiceConditions.Where((s) => { return s.ServiceConditionExist; }).Count() <= 0)
                        return;

                    // A failed air supply range check ends sizing, except for actuator type 76790,
                    // which proceeds without it.
                    if (!AirSupplyRangeCheck() && _actuatorTypeID != 76790)
                        return;

                    // Series and size are copied onto the form for display only, and nothing in
                    // this method reads radTbValveSeries or radTbValveSize back. The series is
                    // shown by passing its ValueId to Shared.CommonShared.GetString, while the
                    // size on the next check is shown from ValueStr as stored.
                    if (LineItemBL.SpecSet[Attributes.ValveSeries] != null)
                        this.radTbValveSeries.Text = Shared.CommonShared.GetString(LineItemBL.SpecSet[Attributes.ValveSeries].ValueId);

                    if (LineItemBL.SpecSet[Attributes.ValveSize] != null)
                        this.radTbValveSize.Text = LineItemBL.SpecSet[Attributes.ValveSize].ValueStr;

                    // The torque fields are filled only when RequiredTorque has a non-empty value.
                    // Otherwise the selection below runs with whatever radTxtTotTorqueWSF already
                    // holds.
                    if (LineItemBL.SpecSet[Attributes.RequiredTorque] != null && Convert.ToString(LineItemBL.SpecSet[Attributes.RequiredTorque].ValueStr) != String.Empty)
                    {
                        this.radTxtReqTorque.Text = LineItemBL.SpecSet[Attributes.RequiredTorque].ValueStr;
                        // Runs here before the product below reads txtTotalTorque, and runs again
                        // after the branches have chosen options. The product falls back to
                        // radTxtReqTorque only when txtTotalTorque is blank.
                        this.CalculateActTotalTorque(_actuatorTypeID);

                        // The torque with safety factor is derived only when the field is empty or
                        // "0". It uses the total torque, or the required torque when the total is
                        // blank, multiplied by the safety factor. For example, 100 × 1.25 gives
                        // 125. A value already in the field is kept.
                        if (this.radTxtTotTorqueWSF.Text == "" || this.radTxtTotTorqueWSF.Text == "0")
                            this.radTxtTotTorqueWSF.Text = Convert.ToString((Convert.ToDouble((this.txtTotalTorque.Text == "") ? this.radTxtReqTorque.Text : this.txtTotalTorque.Text) * (Convert.ToDouble(this.radTxtSafetyFactor.Text))));
                    }
                    // The actuator size is cleared before any branch runs, so a blank size
                    // afterwards means no fit was found. The status messages below depend on this.
                    this.radTxtActSize.Text = ""; //Reset actuator available while assigning new value
                }

                #region Double Acting

                // Only one actuator-type branch runs. The checks against None and a valve id of -1
                // guard each branch in the same way.
                if (_actuatorTypeID == Convert.ToInt32(ActuatorType.DOUBLEACTING) && _actuatorTypeID != Convert.ToInt32(ActuatorType.None) && _valveID != (int)(-1))
                {
                    // A blank or "0" torque with safety factor skips the search. The size stays
                    // cleared, and the status below reports that no actuator is available.
                    if (this.radTxtTotTorqueWSF.Text != string.Empty && this.radTxtTotTorqueWSF.Text != "" && this.radTxtTotTorqueWSF.Text != "0")
                    {
                        // f records that a torque and a size were found in the rebuild path. It is
                        // declared outside the band loop, so once it is set, torque matching stays
                        // blocked in every later band pass of this branch.
                        int f = 0;
                        double avlAirSupplyMin = Math.Round(UOMConversion.UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMin.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue), 4), 4);
                        string reqAirSupplyMax = "";

                        // The torque, size and model boxes are cleared before the walk. If no band
                        // contains the minimum, or no torque in the matching band covers the
                        // requirement, they stay empty, and the status block later reports that no
                        // size is available.
                        this.radTxtActTorque.Text = "";
                        this.radTxtActSize.Text = "";
                        this.radtxtActModel.Text = "";                        

                        // _counter follows the foreach position of _so, so SpecOptionSet[_counter
                        // + 1] is the option right after it. It is incremented at the bottom of
                        // every pass, whether or not the band matched.
                        int _counter = 0;
                        // Each AirSupplyEquivalent option is the lower bound of a band, and the
                        // next option's value is its upper bound. The available minimum selects
                        // the band where lower <= value < upper. For example, with options 40, 60
                        // and 80 and a minimum of 65, only the band [60, 80) matches, so 60
                        // becomes the equivalent air supply. The walk depends on the options being
                        // held in ascending order. If two options have equal values, their band is
                        // empty and never matches.
                        foreach (ISpecOption _so in LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet)
                        {
                            // The last option has no next option, so a fixed ceiling stands in as
                            // its upper bound. Decrementing _counter here and incrementing it at
                            // the end of the pass keeps it below Count, so the bound check at the
                            // next condition still passes for the final option.
                            if ((_counter + 1) == LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet.Count)
                            {
                                _counter = _counter - 1;
                                reqAirSupplyMax = "121";//1.1 * 110 - available air supply range is always increased by 10%
                            }
                            else
                                reqAirSupplyMax = LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet[_counter + 1].ValueStr;
                            
                            // Only the lower bound is inclusive. With options 40, 60 and 80, a
                            // minimum of exactly 60 matches [60, 80), and a minimum of 90 falls in
                            // the last band [80, 121). With a single option of 40, _counter
                            // becomes -1 and that option's band is [40, 121). A minimum below the
                            // first option's value, or of 121 or more, matches no band, and
                            // nothing is selected.
                            if (_counter < LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet.Count && avlAirSupplyMin >= Convert.ToDouble(_so.ValueStr) && avlAirSupplyMin < Convert.ToDouble(reqAirSupplyMax))
                            {
                                // When neither the size nor the coupling carries Signal status,
                                // the whole selection is rebuilt from scratch. Otherwise the else
                                // branch keeps those choices and searches only around them.
                                if (LineItemBL.SpecSet[Attributes.ActuatorSize].Status != SpecStatus.Signal && LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].Status != SpecStatus.Signal)
                                {
                                    // Every dependent selection is cleared before the rules run.
                                    // This lets EvaluateRules recompute option validity without
                                    // earlier picks narrowing the option sets. If a field were
                                    // left set, stale isValid flags could hide sizes that fit.
                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.AvailableTorque].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                    // The first evaluation runs with everything cleared. The
                                    // second runs after the band's air supply is set, so that
                                    // AvailableTorque lists only the options valid for that
                                    // supply.
                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    // The band's option id is stored, not the typed pressure. In
                                    // the 40, 60 and 80 example, a typed 65 is stored as the 60
                                    // option, and radTxtEquiAirSupply shows 60.
                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = _so.ValueId;
                                    this.radTxtEquiAirSupply.Text = _so.ValueStr;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    // The first valid torque option that is at least the torque
                                    // with safety factor is taken. For example, with options 80,
                                    // 120 and 150 and a requirement of 110, 120 is chosen. If the
                                    // options are not in ascending order, the first match need not
                                    // be the smallest.
                                    foreach (ISpecOption _soAT in LineItemBL.SpecSet[Attributes.AvailableTorque].SpecOptionSet)
                                    {
                                        // The f check stops later torque options from overwriting
                                        // a size that has already been chosen, because this loop
                                        // does not break after a match. Any option with ValueId 0,
                                        // the text "NA" or isValid false is never a candidate.
                                        if (_soAT.ValueId != 0 && _soAT.ValueStr != "NA" && _soAT.isValid && f != 1)
                                        {
                                            // Equality passes here: a torque option of 125 is
                                            // accepted against a requirement of 125. The hydraulic
                                            // branches further down require a rating strictly
                                            // greater than the requirement.
                                            if (Convert.ToDouble(_soAT.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                            {
                                                // The torque text and id are set before any size is
                                                // known. If no valid size follows, radTxtActTorque
                                                // keeps this value while radTxtActSize stays blank,
                                                // and f stays 0. The next larger torque option is
                                                // then tried and may overwrite both.
                                                this.radTxtActTorque.Text = _soAT.ValueStr;
                                                LineItemBL.SpecSet[Attributes.AvailableTorque].ValueId = _soAT.ValueId;

                                                // The rules must be re-evaluated after the torque is
                                                // fixed so that ActuatorSize and
                                                // ValveActuatorCoupling report only the options
                                                // compatible with it.
                                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                // The size is not compared with torque at all. After
                                                // the evaluation above, the first option still
                                                // marked valid is taken, so the order of the
                                                // ActuatorSize options decides which compatible size
                                                // wins.
                                                foreach (ISpecOption _soAS in LineItemBL.SpecSet[Attributes.ActuatorSize].SpecOptionSet)
                                                {
                                                    if (_soAS.ValueId != 0 && _soAS.ValueStr != "NA" && _soAS.isValid)
                                                    {
                                                        // Setting f to 1 marks success for the whole band
                                                        // pass. The outer torque loop then skips every
                                                        // remaining option.
                                                        f = 1;
                                                        this.radTxtActSize.Text = _soAS.ValueStr;
                                                        LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = _soAS.ValueId;

                                                        // This break ends only the size loop. The torque
                                                        // loop keeps iterating, but f now blocks every later
                                                        // option.
                                                        break;
                                                    }
                                                }

                                                // No evaluation runs between storing the size and
                                                // reading the coupling options. Coupling validity
                                                // here therefore comes from the evaluation made
                                                // after the torque was set, not from the chosen
                                                // size. A coupling is picked whether or not a size
                                                // was found.
                                                if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                                {
                                                    foreach (ISpecOption _SOsNature in LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].SpecOptionSet)
                                                    {
                                                        if (_SOsNature.ValueId != 0 && _SOsNature.ValueStr != "NA" && _SOsNature.isValid)
                                                        {
                                                            // The coupling's ValueStr is written as well as its
                                                            // ValueId, so the model name shown on the form
                                                            // matches the stored spec.
                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr = _SOsNature.ValueStr;
                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOsNature.ValueId;
                                                            // radtxtActModel shows the coupling text. The model
                                                            // box stays empty when no coupling option is valid
                                                            // or the spec has no coupling attribute.
                                                            this.radtxtActModel.Text = _SOsNature.ValueStr;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The user-fixed size and coupling are saved first, because
                                    // the reset below clears them. A coupling without Signal
                                    // status is treated as unset, so a fresh coupling is chosen
                                    // for it later.
                                    int savedActSize = LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId;
                                    int savedActCoupling = LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].Status != SpecStatus.Signal)
                                        savedActCoupling = 0;

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.AvailableTorque].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                    // This first evaluation runs with band, torque, size and
                                    // coupling all cleared. The band and the saved choices are
                                    // then applied again one at a time, and each is followed by
                                    // its own evaluation.
                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    // The band id is applied before the saved size. The size is
                                    // therefore restored into option sets already narrowed by the
                                    // air supply band.
                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = _so.ValueId;
                                    this.radTxtEquiAirSupply.Text = _so.ValueStr;

                                    // The saved size is restored before the rules run.
                                    // AvailableTorque is then evaluated for that size only, rather
                                    // than for every size.
                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = savedActSize;
                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    // The coupling is restored, with a second evaluation, only
                                    // when the user fixed it. A zero value would leave the
                                    // coupling blank, and it is filled from the valid options
                                    // further down.
                                    if (savedActCoupling != 0)
                                    {
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = savedActCoupling;
                                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                    }

                                    foreach (ISpecOption _soAT in LineItemBL.SpecSet[Attributes.AvailableTorque].SpecOptionSet)
                                    {
                                        // In this path the size stays as the user fixed it. This
                                        // loop looks only for a torque rating of that size that
                                        // covers the requirement, and it stops at the first
                                        // match.
                                        if (_soAT.ValueId != 0 && _soAT.ValueStr != "NA" && _soAT.isValid && Convert.ToDouble(_soAT.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                        {
                                            // No size search happens in this path. radTxtActSize
                                            // is filled directly from the spec's current ValueStr,
                                            // which belongs to the restored size.
                                            this.radTxtActTorque.Text = _soAT.ValueStr;
                                            this.radTxtActSize.Text = LineItemBL.SpecSet[Attributes.ActuatorSize].ValueStr;

                                            // Storing the torque id and evaluating again narrows
                                            // the coupling options to those valid for the fixed
                                            // size and this torque, before the coupling is read
                                            // below.
                                            LineItemBL.SpecSet[Attributes.AvailableTorque].ValueId = _soAT.ValueId;

                                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                            // ValueStr is set after EvaluateRules, presumably so
                                            // that the evaluation does not replace the displayed
                                            // torque text.
                                            LineItemBL.SpecSet[Attributes.AvailableTorque].ValueStr = _soAT.ValueStr;

                                            if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                            {
                                                // A coupling is picked from the valid options only
                                                // if the user did not fix one. A fixed coupling is
                                                // shown as it is.
                                                if (savedActCoupling == 0)
                                                {
                                                    foreach (ISpecOption _SOsNature in LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].SpecOptionSet)
                                                    {
                                                        if (_SOsNature.ValueId != 0 && _SOsNature.ValueStr != "NA" && _SOsNature.isValid)
                                                        {
                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr = _SOsNature.ValueStr;
                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOsNature.ValueId;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // The model box reads the spec after the optional
                                                // pick. It shows the fixed coupling when one was
                                                // kept, or the coupling just chosen.
                                                this.radtxtActModel.Text = LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr;
                                            }
                                            // Breaking here keeps the first listed torque at or
                                            // above the requirement. If none qualifies, the torque
                                            // and size boxes stay blank. The status block then
                                            // shows the less-torque message when the size carries
                                            // Signal status, and the no-size message otherwise.
                                            break;
                                        }
                                    }
                                }
                            }
                            // _counter advances on every pass, matched or not, so it stays aligned
                            // with the position of _so.
                            _counter++;
                        }
                    }
                }
                #endregion

                #region Spring Return
                else if (_actuatorTypeID == Convert.ToInt32(ActuatorType.SPRINGRETURN) && _actuatorTypeID != Convert.ToInt32(ActuatorType.None) && _valveID != (int)(-1))
                {                    
                    if (this.radTxtTotTorqueWSF.Text != string.Empty && this.radTxtTotTorqueWSF.Text != "" && this.radTxtTotTorqueWSF.Text != "0")
                    {
                        // These ids hold the options that passed each rating check for the current
                        // spring-range candidate. They are written to the spec only after all four
                        // checks pass.
                        int srSingST_0deg = 0;
                        int srDblST = 0;
                        int srTorq0deg = 0;
                        int srTorq90deg = 0;
                        int f = 0;
                        // Each flag records one check. dblTorqAt90Deg is for TorqueAt90Degree,
                        // singAtgDeg for TorqueAt0Degree, singAt90Deg for StrokeTimingSRAt0Degree
                        // and dblAtDeg for StrokeTimingDBAt90Degree. The flag names do not line up
                        // with the attribute names, so go by the assignments below.
                        bool singAtgDeg = false, dblAtDeg = false, singAt90Deg = false, dblTorqAt90Deg = false;
                        // The spring-return branch uses ConvertPressureToPSIG and rounds to a
                        // whole number, unlike the other branches, which round to four decimals. A
                        // typed 5.6 therefore lands in a band as 6, which can move it across a
                        // band boundary that the four-decimal value would not cross.
                        double avlAirSupplyMin = Math.Round(UOMConversion.UnitConversion.ConvertPressureToPSIG(Convert.ToDouble(this.txtAvailableAirSupplyMin.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue)));
                        string reqAirSupplyMax = "";

                        // Eight display boxes are cleared before the walk, including the four
                        // rating boxes and the spring-range type. A band with no fitting
                        // combination leaves them all empty.
                        this.radTxtActTorque.Text = "";
                        this.radTxtActSize.Text = "";
                        this.radTxtActTorq0degree.Text = "";
                        this.radTxtActTorq90degree.Text = "";
                        this.radTxtSRStrok0Deg.Text = "";
                        this.radTxtSRStrok90Deg.Text = "";
                        this.radTxtSRType.Text = "";
                        this.radtxtActModel.Text = "";

                        int _counter = 0;
                        // This uses the same band walk as the double-acting branch, but the last
                        // option's upper bound is "101".
                        foreach (ISpecOption _so in LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet)
                        {
                            if ((_counter + 1) == LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet.Count)
                            {
                                _counter = _counter - 1;
                                reqAirSupplyMax = "101";
                            }
                            else
                                reqAirSupplyMax = LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet[_counter + 1].ValueStr;

                            // With options 20, 40 and 60, the bands are [20, 40), [40, 60) and
                            // [60, 101). A minimum that rounds to 100 lands in the last band. One
                            // that rounds to 101 or more matches no band, and the branch selects
                            // nothing.
                            if (_counter < LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet.Count && avlAirSupplyMin >= Convert.ToDouble(_so.ValueStr) && avlAirSupplyMin < Convert.ToDouble(reqAirSupplyMax))
                            {
                                // Spring return also leaves the rebuild path when SpringRange
                                // carries Signal status, so a user-fixed spring range, size or
                                // coupling is kept.
                                if (LineItemBL.SpecSet[Attributes.ActuatorSize].Status != SpecStatus.Signal && LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].Status != SpecStatus.Signal && LineItemBL.SpecSet[Attributes.SpringRange].Status != SpecStatus.Signal)
                                {
                                    // The four rating attributes are cleared together with band,
                                    // spring range, coupling and size. The first evaluation then
                                    // recomputes every rating option with no earlier combination
                                    // in place.
                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.SpringRange].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.TorqueAt0Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.TorqueAt90Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.StrokeTimingDBAt90Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.StrokeTimingSRAt0Degree].ValueId = 0;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = _so.ValueId;
                                    this.radTxtEquiAirSupply.Text = _so.ValueStr;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    // Candidates are nested as size, then spring range, then the
                                    // four rating checks. Each level sets its value and re-runs
                                    // the rules, so the level below reflects only combinations
                                    // still valid.
                                    foreach (ISpecOption _soAS in LineItemBL.SpecSet[Attributes.ActuatorSize].SpecOptionSet)
                                    {
                                        // f stops further sizes from being tried once a
                                        // combination is accepted. The loop is not broken, so the
                                        // remaining sizes are visited but skipped. Sizes are tried
                                        // in option order, so the first listed size with a passing
                                        // spring range wins.
                                        if (_soAS.ValueId != 0 && _soAS.ValueStr != "NA" && _soAS.isValid && f != 1)
                                        {
                                            // Each size candidate is stored and evaluated before
                                            // its spring ranges are read, so SpringRange lists
                                            // only the ranges valid for this size.
                                            LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = _soAS.ValueId;
                                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                            foreach (ISpecOption _soSR in LineItemBL.SpecSet[Attributes.SpringRange].SpecOptionSet)
                                            {
                                                // The flags and ids are reset for every spring-range
                                                // option, so one candidate's results never count
                                                // toward the next.
                                                singAtgDeg = false; 
                                                singAt90Deg = false;
                                                dblAtDeg = false;
                                                dblTorqAt90Deg = false;

                                                srSingST_0deg = 0;
                                                srDblST = 0;
                                                srTorq0deg = 0;
                                                srTorq90deg = 0;

                                                // Options with ValueId 0, the text 'NA' or isValid
                                                // false are skipped. For those options the reset at
                                                // the bottom of this block does not run either.
                                                if (_soSR.ValueId != 0 && _soSR.ValueStr != "NA" && _soSR.isValid)
                                                {
                                                    // Storing the spring range and evaluating narrows
                                                    // each of the four rating attributes to the options
                                                    // allowed by this size and spring range.
                                                    LineItemBL.SpecSet[Attributes.SpringRange].ValueId = _soSR.ValueId;
                                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                    // Each of the four checks looks only at the first
                                                    // valid option of its attribute and then stops,
                                                    // whether or not that option meets the requirement.
                                                    // Each ratings attribute is expected to leave one
                                                    // meaningful valid option once the size and spring
                                                    // range are fixed.
                                                    foreach (ISpecOption _SOStrokeSing90 in LineItemBL.SpecSet[Attributes.StrokeTimingDBAt90Degree].SpecOptionSet)
                                                    {
                                                        if (_SOStrokeSing90.ValueId != 0 && _SOStrokeSing90.ValueStr != "NA" && _SOStrokeSing90.isValid)
                                                        {
                                                            // A candidate passes this check when the rating is
                                                            // greater than or equal to the torque with safety
                                                            // factor, the same comparison used for double-acting
                                                            // torque.
                                                            if (Convert.ToDouble(_SOStrokeSing90.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                            {
                                                                dblAtDeg = true;
                                                                // The option of StrokeTimingDBAt90Degree is shown in
                                                                // radTxtSRStrok0Deg, and the option of
                                                                // StrokeTimingSRAt0Degree in radTxtSRStrok90Deg. The
                                                                // pairing of attributes with text boxes must be kept
                                                                // as written.
                                                                this.radTxtSRStrok0Deg.Text = _SOStrokeSing90.ValueStr;
                                                                srDblST = _SOStrokeSing90.ValueId;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    foreach (ISpecOption _SOStrokeSing in LineItemBL.SpecSet[Attributes.StrokeTimingSRAt0Degree].SpecOptionSet)
                                                    {
                                                        if (_SOStrokeSing.ValueId != 0 && _SOStrokeSing.ValueStr != "NA" && _SOStrokeSing.isValid)
                                                        {
                                                            // Stroke-timing options are compared against the
                                                            // same torque with safety factor as the torque
                                                            // ratings, using greater-than-or-equal. A value of
                                                            // 125 passes a requirement of 125.
                                                            if (Convert.ToDouble(_SOStrokeSing.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                            {
                                                                singAt90Deg = true;
                                                                this.radTxtSRStrok90Deg.Text = _SOStrokeSing.ValueStr;
                                                                srSingST_0deg = _SOStrokeSing.ValueId;
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    // The 90 degree torque rating goes to
                                                    // radTxtActTorq90degree and the 0 degree rating to
                                                    // radTxtActTorq0degree. Each box is filled as soon
                                                    // as its own check passes, even when another check
                                                    // then fails, which is why the failure path clears
                                                    // these boxes.
                                                    foreach (ISpecOption _SODouble90 in LineItemBL.SpecSet[Attributes.TorqueAt90Degree].SpecOptionSet)
                                                    {
                                                        if (_SODouble90.ValueId != 0 && _SODouble90.ValueStr != "NA" && _SODouble90.isValid)
                                                        {
                                                            if (Convert.ToDouble(_SODouble90.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                            {
                                                                dblTorqAt90Deg = true;
                                                                this.radTxtActTorq90degree.Text = _SODouble90.ValueStr;
                                                                srTorq90deg = _SODouble90.ValueId;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    foreach (ISpecOption _SOSingle0 in LineItemBL.SpecSet[Attributes.TorqueAt0Degree].SpecOptionSet)
                                                    {
                                                        if (_SOSingle0.ValueId != 0 && _SOSingle0.ValueStr != "NA" && _SOSingle0.isValid)
                                                        {
                                                            if (Convert.ToDouble(_SOSingle0.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                            {
                                                                singAtgDeg = true;
                                                                this.radTxtActTorq0degree.Text = _SOSingle0.ValueStr;
                                                                srTorq0deg = _SOSingle0.ValueId;
                                                            }
                                                            break;
                                                        }
                                                    }

                                                    // All four ratings must pass before a spring-range
                                                    // candidate is accepted. Failing any one of them
                                                    // drops to the reset below and moves on to the next
                                                    // spring range.
                                                    if (dblTorqAt90Deg)
                                                    {
                                                        // These nested checks act as one combined condition.
                                                        // All four checks have already run, so the order of
                                                        // nesting changes nothing.
                                                        if (singAtgDeg)
                                                        {
                                                            if (singAt90Deg)
                                                            {
                                                                if (dblAtDeg)
                                                                {
                                                                    // The ids collected during the checks are written
                                                                    // only after all four pass, because the checks
                                                                    // themselves only read the options. The rules are
                                                                    // then run once for the whole combination.
                                                                    LineItemBL.SpecSet[Attributes.TorqueAt0Degree].ValueId = srTorq0deg;
                                                                    LineItemBL.SpecSet[Attributes.TorqueAt90Degree].ValueId = srTorq90deg;
                                                                    LineItemBL.SpecSet[Attributes.StrokeTimingDBAt90Degree].ValueId = srDblST;
                                                                    LineItemBL.SpecSet[Attributes.StrokeTimingSRAt0Degree].ValueId = srSingST_0deg;

                                                                    // One evaluation covers all four accepted ratings,
                                                                    // and the coupling loop below reads its result.
                                                                    // Spring ranges that fail never reach a coupling
                                                                    // pick.
                                                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                                    // The first coupling left valid after that
                                                                    // evaluation is stored by both ValueStr and ValueId
                                                                    // and shown as the model. If none is valid, the
                                                                    // model box stays as it was cleared at the start of
                                                                    // the branch.
                                                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                                                    {
                                                                        foreach (ISpecOption _SOsNature in LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].SpecOptionSet)
                                                                        {
                                                                            if (_SOsNature.ValueId != 0 && _SOsNature.ValueStr != "NA" && _SOsNature.isValid)
                                                                            {
                                                                                LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr = _SOsNature.ValueStr;
                                                                                LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOsNature.ValueId;
                                                                                this.radtxtActModel.Text = _SOsNature.ValueStr;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }

                                                                    // Size and spring range are written again so that
                                                                    // the accepted pair is what remains in the spec,
                                                                    // whatever the coupling evaluation changed.
                                                                    this.radTxtActSize.Text = _soAS.ValueStr;
                                                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = _soAS.ValueId;

                                                                    this.radTxtSRType.Text = _soSR.ValueStr;
                                                                    LineItemBL.SpecSet[Attributes.SpringRange].ValueId = _soSR.ValueId;
                                                                    // Setting f here makes the size loop skip every
                                                                    // remaining size and prevents the size-clearing step
                                                                    // that follows the spring-range loop.
                                                                    f = 1;
                                                                    // The break leaves the spring-range loop with this
                                                                    // candidate still in place, so the reset that
                                                                    // follows is skipped.
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // This runs only when a spring-range candidate
                                                    // failed. It clears the partial display and the
                                                    // spring range, then re-evaluates so the next
                                                    // candidate starts from the size alone.
                                                    this.radTxtActTorq0degree.Text = "";
                                                    this.radTxtActTorq90degree.Text = "";
                                                    this.radTxtSRStrok0Deg.Text = "";
                                                    this.radTxtSRStrok90Deg.Text = "";

                                                    // Clearing only the spring range is enough, because
                                                    // during a failed check the rating ids were only
                                                    // read, never stored. The evaluation then rebuilds
                                                    // the rating options for the current size alone.
                                                    LineItemBL.SpecSet[Attributes.SpringRange].ValueId = 0;
                                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                                }
                                            }
                                            // If no spring range fits this size, the size is
                                            // cleared and the rules are re-run, so the next size
                                            // is tried without it constraining the result.
                                            if (f != 1)
                                            {
                                                LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;
                                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A spring range or coupling that is not Signal is treated as
                                    // unset, so the search below may choose one. A user-fixed
                                    // spring range is kept throughout.
                                    int savedActSize = LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId;
                                    int savedActCoupling = LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId;
                                    int savedSR = LineItemBL.SpecSet[Attributes.SpringRange].ValueId;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].Status != SpecStatus.Signal)
                                        savedActCoupling = 0;
                                    if (LineItemBL.SpecSet[Attributes.SpringRange].Status != SpecStatus.Signal)
                                        savedSR = 0;

                                    // The size is not cleared here before the first evaluation,
                                    // unlike in the rebuild path. It is written back from
                                    // savedActSize right after the band is set.
                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.SpringRange].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.TorqueAt0Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.TorqueAt90Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.StrokeTimingDBAt90Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.StrokeTimingSRAt0Degree].ValueId = 0;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)                                
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = _so.ValueId;
                                    this.radTxtEquiAirSupply.Text = _so.ValueStr;

                                    // The saved values are restored in a fixed order: size, then
                                    // coupling, then spring range, each followed by an evaluation.
                                    // Each later choice is therefore applied to options already
                                    // narrowed by the earlier ones.
                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = savedActSize;
                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    if (savedActCoupling != 0)
                                    {
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = savedActCoupling;
                                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                    }

                                    if (savedSR != 0)
                                    {
                                        LineItemBL.SpecSet[Attributes.SpringRange].ValueId = savedSR;
                                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                    }

                                    foreach (ISpecOption _soSR in LineItemBL.SpecSet[Attributes.SpringRange].SpecOptionSet)
                                    {
                                        singAtgDeg = false; 
                                        singAt90Deg = false;
                                        dblAtDeg = false;
                                        dblTorqAt90Deg = false;

                                        srSingST_0deg = 0;
                                        srDblST = 0;
                                        srTorq0deg = 0;
                                        srTorq90deg = 0;

                                        if (_soSR.ValueId != 0 && _soSR.ValueStr != "NA" && _soSR.isValid)
                                        {
                                            // A user-fixed spring range is not overwritten. The
                                            // four checks then run against that saved range for
                                            // every option in the loop.
                                            if (savedSR == 0)
                                            {
                                                LineItemBL.SpecSet[Attributes.SpringRange].ValueId = _soSR.ValueId;
                                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                            }

                                            // The four rating checks match those of the rebuild
                                            // path, with first-valid-only reading and
                                            // greater-than-or-equal comparison, and they fill the
                                            // same display boxes.
                                            foreach (ISpecOption _SOStrokeSing90 in LineItemBL.SpecSet[Attributes.StrokeTimingDBAt90Degree].SpecOptionSet)
                                            {
                                                if (_SOStrokeSing90.ValueId != 0 && _SOStrokeSing90.ValueStr != "NA" && _SOStrokeSing90.isValid)
                                                {
                                                    if (Convert.ToDouble(_SOStrokeSing90.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                    {
                                                        dblAtDeg = true;
                                                        this.radTxtSRStrok0Deg.Text = _SOStrokeSing90.ValueStr;
                                                        srDblST = _SOStrokeSing90.ValueId;
                                                    }
                                                    break;
                                                }
                                            }

                                            foreach (ISpecOption _SOStrokeSing in LineItemBL.SpecSet[Attributes.StrokeTimingSRAt0Degree].SpecOptionSet)
                                            {
                                                if (_SOStrokeSing.ValueId != 0 && _SOStrokeSing.ValueStr != "NA" && _SOStrokeSing.isValid)
                                                {
                                                    if (Convert.ToDouble(_SOStrokeSing.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                    {
                                                        singAt90Deg = true;
                                                        this.radTxtSRStrok90Deg.Text = _SOStrokeSing.ValueStr;
                                                        srSingST_0deg = _SOStrokeSing.ValueId;
                                                    }
                                                    break;
                                                }
                                            }

                                            foreach (ISpecOption _SODouble90 in LineItemBL.SpecSet[Attributes.TorqueAt90Degree].SpecOptionSet)
                                            {
                                                if (_SODouble90.ValueId != 0 && _SODouble90.ValueStr != "NA" && _SODouble90.isValid)
                                                {
                                                    if (Convert.ToDouble(_SODouble90.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                    {
                                                        dblTorqAt90Deg = true;
                                                        this.radTxtActTorq90degree.Text = _SODouble90.ValueStr;
                                                        srTorq90deg = _SODouble90.ValueId;
                                                    }
                                                    break;
                                                }
                                            }
                                            foreach (ISpecOption _SOSingle0 in LineItemBL.SpecSet[Attributes.TorqueAt0Degree].SpecOptionSet)
                                            {
                                                if (_SOSingle0.ValueId != 0 && _SOSingle0.ValueStr != "NA" && _SOSingle0.isValid)
                                                {
                                                    if (Convert.ToDouble(_SOSingle0.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                    {
                                                        singAtgDeg = true;
                                                        this.radTxtActTorq0degree.Text = _SOSingle0.ValueStr;
                                                        srTorq0deg = _SOSingle0.ValueId;
                                                    }
                                                    break;
                                                }
                                            }

                                            if (dblTorqAt90Deg)
                                            {
                                                if (singAtgDeg)
                                                {
                                                    if (singAt90Deg)
                                                    {
                                                        if (dblAtDeg)
                                                        {
                                                            // The collected ids are stored only after all four
                                                            // checks pass. One evaluation then covers the full
                                                            // combination before the coupling is read.
                                                            LineItemBL.SpecSet[Attributes.TorqueAt0Degree].ValueId = srTorq0deg;
                                                            LineItemBL.SpecSet[Attributes.TorqueAt90Degree].ValueId = srTorq90deg;
                                                            LineItemBL.SpecSet[Attributes.StrokeTimingDBAt90Degree].ValueId = srDblST;
                                                            LineItemBL.SpecSet[Attributes.StrokeTimingSRAt0Degree].ValueId = srSingST_0deg;

                                                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                            if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                                            {
                                                                // A fixed coupling is left untouched. Only when none
                                                                // was fixed is the first valid coupling taken and
                                                                // stored by both text and id.
                                                                if (savedActCoupling == 0)
                                                                {
                                                                    foreach (ISpecOption _SOsNature in LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].SpecOptionSet)
                                                                    {
                                                                        if (_SOsNature.ValueId != 0 && _SOsNature.ValueStr != "NA" && _SOsNature.isValid)
                                                                        {
                                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr = _SOsNature.ValueStr;
                                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOsNature.ValueId;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                                // The model box reads the spec after the optional
                                                                // pick, so it shows the fixed coupling when there is
                                                                // one.
                                                                this.radtxtActModel.Text = LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr;
                                                            }

                                                            // The size is shown as the rules left it, and the
                                                            // saved id is then written back, so the user's size
                                                            // stays stored.
                                                            this.radTxtActSize.Text = LineItemBL.SpecSet[Attributes.ActuatorSize].ValueStr;

                                                            LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = savedActSize;
                                                            this.radTxtSRType.Text = _soSR.ValueStr;

                                                            // The candidate spring range is stored only when the
                                                            // user did not fix one.
                                                            if (savedSR == 0)
                                                                LineItemBL.SpecSet[Attributes.SpringRange].ValueId = _soSR.ValueId;

                                                            f = 1;
                                                            // The break leaves the spring-range loop before the
                                                            // reset below, so the accepted spring range and its
                                                            // ratings stay in place.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // These lines run after every valid candidate that
                                            // fails. Only the break above skips them.
                                            this.radTxtActTorq0degree.Text = "";
                                            this.radTxtActTorq90degree.Text = "";
                                            this.radTxtSRStrok0Deg.Text = "";
                                            this.radTxtSRStrok90Deg.Text = "";

                                            // The spring range is reset to the saved value after a
                                            // failed candidate. When the user had fixed the spring
                                            // range, that fixed value stays for the remaining
                                            // iterations.
                                            LineItemBL.SpecSet[Attributes.SpringRange].ValueId = savedSR;
                                            // Evaluating after savedSR is restored returns the
                                            // rating options to the state set by the size, the
                                            // coupling and any fixed spring range. When the user
                                            // fixed no spring range, savedSR is 0.
                                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                        }
                                    }
                                }
                            }
                            // The counter step keeps _counter aligned with _so, as in the
                            // double-acting branch.
                            _counter++;
                        }
                    }
                }
                #endregion

                #region Hydraulic

                else if (_actuatorTypeID == Convert.ToInt32(ActuatorType.HYDRAULICDA) && _actuatorTypeID != Convert.ToInt32(ActuatorType.None) && _valveID != (int)(-1))
                {
                    // A blank or '0' torque with safety factor skips the hydraulic search, as in
                    // the pneumatic branches.
                    if (this.radTxtTotTorqueWSF.Text != string.Empty && this.radTxtTotTorqueWSF.Text != "" && this.radTxtTotTorqueWSF.Text != "0")
                    {
                        int _counter = 0;
                        // The minimum is converted with ConvertPressure and rounded to four
                        // decimals, as in the double-acting branch, not to a whole number as in
                        // spring return.
                        double avlAirSupplyMin = Math.Round(UOMConversion.UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMin.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue), 4), 4);
                        string reqAirSupplyMax = "";

                        // Only torque, size and model are cleared before the walk. Later in this
                        // branch radTxtActTorque is never written, because the rating text goes to
                        // other boxes.
                        this.radTxtActTorque.Text = "";
                        this.radTxtActSize.Text = "";
                        this.radtxtActModel.Text = "";

                        // This uses the same band walk as the other branches, but the last
                        // option's upper bound is "91".
                        foreach (ISpecOption _so in LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet)
                        {
                            if ((_counter + 1) == LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet.Count)
                            {
                                _counter = _counter - 1;
                                reqAirSupplyMax = "91";
                            }
                            else
                                reqAirSupplyMax = LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet[_counter + 1].ValueStr;

                            // With options 20 and 50, the bands are [20, 50) and [50, 91). A
                            // minimum of 90.5 lands in the last band, and a minimum of 91 or more
                            // matches none.
                            if (_counter < LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet.Count && avlAirSupplyMin >= Convert.ToDouble(_so.ValueStr) && avlAirSupplyMin < Convert.ToDouble(reqAirSupplyMax))
                            {
                                // Hydraulic double-acting also keeps the fixed values when
                                // ActuatorBodyMaterial carries Signal status.
                                if (LineItemBL.SpecSet[Attributes.ActuatorSize].Status != SpecStatus.Signal && LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].Status != SpecStatus.Signal && LineItemBL.SpecSet[Attributes.ActuatorBodyMaterial].Status != SpecStatus.Signal)
                                {
                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                    // The three body-material pressure ratings and the housing are
                                    // cleared with the size and coupling, so each coupling
                                    // candidate below re-derives them from the rules.
                                    LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringAir].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringHyd].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingDoubleHyd].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueId = 0;

                                    // ActuatorBodyMaterial is cleared only in this rebuild path.
                                    // It is set later from the first valid option when a coupling
                                    // passes.
                                    if (LineItemBL.SpecSet[Attributes.ActuatorBodyMaterial] != null)
                                        LineItemBL.SpecSet[Attributes.ActuatorBodyMaterial].ValueId = 0;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = _so.ValueId;
                                    this.radTxtEquiAirSupply.Text = _so.ValueStr;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    // When the spec has no coupling attribute, this branch selects
                                    // nothing and radTxtActSize stays blank, so the status block
                                    // shows the no-size message.
                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                    {
                                        // Here the search is driven by the coupling rather than by
                                        // the size. After each coupling is set, the size, housing
                                        // and body material are read from whichever options the
                                        // rules leave valid.
                                        foreach (ISpecOption _SOCoupling in LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].SpecOptionSet)
                                        {
                                            // These ids and flags are declared inside the coupling
                                            // loop, so every candidate starts with all three
                                            // ratings failing.
                                            int bdySprAir_0degree = 0;
                                            int bdySprHyd_90degree = 0;
                                            int bdyDblHyd_90degree = 0;

                                            bool springAir45deg = false;
                                            bool springHydr45deg = false;
                                            bool doubleHydr45deg = false;

                                            // Each valid coupling is stored and evaluated. The
                                            // three ratings, the size, the housing and the body
                                            // material then list only options compatible with it.
                                            if (_SOCoupling.ValueId != 0 && _SOCoupling.ValueStr != "NA" && _SOCoupling.isValid)
                                            {
                                                LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOCoupling.ValueId;
                                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                // Only the first valid option of each rating
                                                // attribute is compared. The comparison is a strict
                                                // greater-than, so a rating exactly equal to the
                                                // torque with safety factor does not pass here,
                                                // unlike the greater-than-or-equal checks of the
                                                // pneumatic branches.
                                                ISpecOption _SOBodyMatAir45degAvailable = LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringAir].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();

                                                // The null and 'NA' checks come before the
                                                // conversion. An attribute with no valid option
                                                // leaves its flag false and fails the coupling. With
                                                // a requirement of 125, a rating of 125 fails and
                                                // 126 passes.
                                                if (_SOBodyMatAir45degAvailable != null && _SOBodyMatAir45degAvailable.ValueStr != "NA" && Convert.ToDouble(_SOBodyMatAir45degAvailable.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    springAir45deg = true;
                                                    bdySprAir_0degree = _SOBodyMatAir45degAvailable.ValueId;
                                                }

                                                // The spring-hydraulic rating is checked the same
                                                // way. On success its text fills
                                                // radTxtActTorq90degree.
                                                ISpecOption _SOBodyMathyd45degAvailable = LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringHyd].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();

                                                if (_SOBodyMathyd45degAvailable != null && _SOBodyMathyd45degAvailable.ValueStr != "NA" && Convert.ToDouble(_SOBodyMathyd45degAvailable.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    springHydr45deg = true;
                                                    bdySprHyd_90degree = _SOBodyMathyd45degAvailable.ValueId;
                                                }

                                                // The double-hydraulic rating gates the coupling
                                                // like the other two, but its text is not shown
                                                // anywhere in this method.
                                                ISpecOption _SOBodyMatDouble45degAvailable = LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingDoubleHyd].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();

                                                if (_SOBodyMatDouble45degAvailable != null && _SOBodyMatDouble45degAvailable.ValueStr != "NA" && Convert.ToDouble(_SOBodyMatDouble45degAvailable.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    doubleHydr45deg = true;
                                                    bdyDblHyd_90degree = _SOBodyMatDouble45degAvailable.ValueId;
                                                }

                                                // All three body-material ratings must pass before
                                                // the coupling is accepted.
                                                if (springAir45deg)
                                                {
                                                    if (springHydr45deg)
                                                    {
                                                        if (doubleHydr45deg)
                                                        {
                                                            // The three passing rating ids are stored together
                                                            // and evaluated once. Size, housing and body
                                                            // material are then read from options valid for the
                                                            // full combination.
                                                            LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringAir].ValueId = bdySprAir_0degree;
                                                            LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringHyd].ValueId = bdySprHyd_90degree;
                                                            LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingDoubleHyd].ValueId = bdyDblHyd_90degree;

                                                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                            // The coupling is written again after the evaluation
                                                            // so that the accepted candidate is what stays
                                                            // stored and displayed.
                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOCoupling.ValueId;
                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr = _SOCoupling.ValueStr;

                                                            // The size, housing and body material are taken as
                                                            // the first valid option of each after the
                                                            // evaluation. There is no torque comparison for
                                                            // these fields.
                                                            ISpecOption _SOActSizAvail = LineItemBL.SpecSet[Attributes.ActuatorSize].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();

                                                            // The size is written by both id and text, and
                                                            // radTxtActSize is set from it. The status block
                                                            // later tests that text.
                                                            LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = _SOActSizAvail.ValueId;
                                                            LineItemBL.SpecSet[Attributes.ActuatorSize].ValueStr = _SOActSizAvail.ValueStr;
                                                            this.radTxtActSize.Text = _SOActSizAvail.ValueStr;

                                                            // Housing and body material are taken the same way,
                                                            // as the first option left valid, with no comparison
                                                            // of their own.
                                                            ISpecOption _SOHousingAvail = LineItemBL.SpecSet[Attributes.ActuatorHousing].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                            LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueId = _SOHousingAvail.ValueId;
                                                            LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueStr = _SOHousingAvail.ValueStr;

                                                            ISpecOption _SOBodyMatAvail = LineItemBL.SpecSet[Attributes.ActuatorBodyMaterial].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                            LineItemBL.SpecSet[Attributes.ActuatorBodyMaterial].ValueId = _SOBodyMatAvail.ValueId;
                                                            LineItemBL.SpecSet[Attributes.ActuatorBodyMaterial].ValueStr = _SOBodyMatAvail.ValueStr;

                                                            this.radtxtActModel.Text = _SOCoupling.ValueStr;
                                                            // This chained assignment shows the spring-air
                                                            // rating in both txtRPBTOAvailActTorque and
                                                            // radTxtActTorq0degree.
                                                            this.txtRPBTOAvailActTorque.Text = this.radTxtActTorq0degree.Text = _SOBodyMatAir45degAvailable.ValueStr;
                                                            // The spring-hydraulic rating goes to
                                                            // radTxtActTorq90degree, the box the spring-return
                                                            // branches use for the 90 degree torque.
                                                            this.radTxtActTorq90degree.Text = _SOBodyMathyd45degAvailable.ValueStr;
                                                            // The break leaves the coupling loop before the
                                                            // failure reset, so this coupling and everything
                                                            // derived from it stay stored.
                                                            break;
                                                        }
                                                    }
                                                }
                                                // This runs only when a coupling failed. It clears
                                                // the size text and the coupling and re-evaluates
                                                // before the next coupling is tried. The break on
                                                // success skips it.
                                                this.radTxtActSize.Text = "";

                                                // The coupling goes back to 0 because nothing was
                                                // fixed in this path.
                                                LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                                // This evaluation returns the options to their state
                                                // before this coupling was set, so the next coupling
                                                // is tried on a clean base.
                                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Only size and coupling are saved. Body material is neither
                                    // saved nor cleared in this path, so it keeps its current
                                    // value through every evaluation. This is how a body material
                                    // with Signal status is kept.
                                    int savedActSize = LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId;
                                    int savedActCoupling = LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].Status != SpecStatus.Signal)
                                        savedActCoupling = 0;

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)                                    
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                    LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringAir].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringHyd].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingDoubleHyd].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueId = 0;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = _so.ValueId;
                                    this.radTxtEquiAirSupply.Text = _so.ValueStr;

                                    // The band is applied first, then the saved size, then any
                                    // fixed coupling, each with its own evaluation. This is the
                                    // same order as in the double-acting path.
                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = savedActSize;
                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    if (savedActCoupling != 0)
                                    {
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = savedActCoupling;
                                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                    }

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                    {
                                        foreach (ISpecOption _SOCoupling in LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].SpecOptionSet)
                                        {
                                            int bdySprAir_0degree = 0;
                                            int bdySprHyd_90degree = 0;
                                            int bdyDblHyd_90degree = 0;

                                            bool springAir45deg = false;
                                            bool springHydr45deg = false;
                                            bool doubleHydr45deg = false;

                                            if (_SOCoupling.ValueId != 0 && _SOCoupling.ValueStr != "NA" && _SOCoupling.isValid)
                                            {
                                                // A user-fixed coupling is not replaced. Every pass
                                                // of this loop then tests the ratings against that
                                                // same coupling.
                                                if (savedActCoupling == 0)
                                                {
                                                    LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOCoupling.ValueId;
                                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                                }

                                                // The ratings are checked exactly as in the rebuild
                                                // path: only the first valid option of each
                                                // attribute counts, and it must be strictly greater
                                                // than the requirement.
                                                ISpecOption _SOBodyMatAir45degAvailable = LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringAir].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();

                                                if (_SOBodyMatAir45degAvailable != null && _SOBodyMatAir45degAvailable.ValueStr != "NA" && Convert.ToDouble(_SOBodyMatAir45degAvailable.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    springAir45deg = true;
                                                    bdySprAir_0degree = _SOBodyMatAir45degAvailable.ValueId;
                                                }

                                                ISpecOption _SOBodyMathyd45degAvailable = LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringHyd].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();

                                                if (_SOBodyMathyd45degAvailable != null && _SOBodyMathyd45degAvailable.ValueStr != "NA" && Convert.ToDouble(_SOBodyMathyd45degAvailable.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    springHydr45deg = true;
                                                    bdySprHyd_90degree = _SOBodyMathyd45degAvailable.ValueId;
                                                }

                                                ISpecOption _SOBodyMatDouble45degAvailable = LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingDoubleHyd].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();

                                                if (_SOBodyMatDouble45degAvailable != null && _SOBodyMatDouble45degAvailable.ValueStr != "NA" && Convert.ToDouble(_SOBodyMatDouble45degAvailable.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    doubleHydr45deg = true;
                                                    bdyDblHyd_90degree = _SOBodyMatDouble45degAvailable.ValueId;
                                                }

                                                if (springAir45deg)
                                                {
                                                    if (springHydr45deg)
                                                    {
                                                        if (doubleHydr45deg)
                                                        {
                                                            LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringAir].ValueId = bdySprAir_0degree;
                                                            LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingSpringHyd].ValueId = bdySprHyd_90degree;
                                                            LineItemBL.SpecSet[Attributes.BodyMatPrsrRatingDoubleHyd].ValueId = bdyDblHyd_90degree;
                                                            // A coupling candidate is set together with the
                                                            // three ratings unless the user fixed one, so one
                                                            // evaluation covers the full combination.
                                                            if (savedActCoupling == 0)
                                                                LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOCoupling.ValueId;

                                                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                            // The coupling text is written only for a chosen
                                                            // candidate. A fixed coupling keeps the ValueStr it
                                                            // already had.
                                                            if (savedActCoupling == 0)
                                                                LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr = _SOCoupling.ValueStr;
                                                            // The size text comes from the spec, which keeps the
                                                            // size restored from the saved value.
                                                            this.radTxtActSize.Text = LineItemBL.SpecSet[Attributes.ActuatorSize].ValueStr;

                                                            // Only the housing is picked again here. The size
                                                            // stays as restored and the body material stays as
                                                            // it was, so neither is picked again.
                                                            ISpecOption _SOHousingAvail = LineItemBL.SpecSet[Attributes.ActuatorHousing].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                            LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueId = _SOHousingAvail.ValueId;
                                                            LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueStr = _SOHousingAvail.ValueStr;

                                                            // The display reads the coupling from the spec, so
                                                            // it shows a fixed coupling when one was kept.
                                                            // txtRPBTOAvailActTorque is filled only in the
                                                            // rebuild path.
                                                            this.radtxtActModel.Text = LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr;
                                                            this.radTxtActTorq0degree.Text = _SOBodyMatAir45degAvailable.ValueStr;
                                                            this.radTxtActTorq90degree.Text = _SOBodyMathyd45degAvailable.ValueStr;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // After a failed coupling, the spec coupling goes
                                                // back to savedActCoupling. This restores a fixed
                                                // coupling or clears a candidate, and the evaluation
                                                // brings the options back to that state.
                                                this.radTxtActSize.Text = "";
                                                LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = savedActCoupling;
                                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                            }
                                        }
                                    }
                                }
                            }
                            // The counter step keeps _counter aligned with _so across passes.
                            _counter++;
                        }
                    }
                }
                #endregion

                #region Hydraulic Spring Return

                else if (_actuatorTypeID == Convert.ToInt32(ActuatorType.HYDRAULICSR) && _actuatorTypeID != Convert.ToInt32(ActuatorType.None) && _valveID != (int)(-1))
                {
                    if (this.radTxtTotTorqueWSF.Text != string.Empty && this.radTxtTotTorqueWSF.Text != "" && this.radTxtTotTorqueWSF.Text != "0")
                    {
                        int _counter = 0;
                        int f = 0;
                        // The same conversion and four-decimal rounding are used as in the
                        // hydraulic double-acting branch.
                        double avlAirSupplyMin = Math.Round(UOMConversion.UnitConversion.ConvertPressure(Convert.ToDouble(this.txtAvailableAirSupplyMin.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)), Convert.ToUInt16(this.rddlAvailableAirSupply.SelectedValue), 4), 4);
                        string reqAirSupplyMax = "";

                        // Ten display boxes are cleared before the walk, including the air-end and
                        // spring-end boxes that only this branch fills.
                        this.radTxtActTorque.Text = "";
                        this.radTxtActSize.Text = "";
                        this.radTxtActTorq0degree.Text = "";
                        this.radTxtActTorq90degree.Text = "";
                        this.radTxtSRStrok0Deg.Text = "";
                        this.radTxtSRStrok90Deg.Text = "";
                        this.radtxtAirEnd.Text = "";
                        this.radtxtSpringEnd.Text = "";
                        this.radTxtSRType.Text = "";
                        this.radtxtActModel.Text = "";

                        // This uses the same band walk as the hydraulic double-acting branch, with
                        // "91" as the ceiling of the last band.
                        foreach (ISpecOption _so in LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet)
                        {
                            if ((_counter + 1) == LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet.Count)
                            {
                                _counter = _counter - 1;
                                reqAirSupplyMax = "91";
                            }
                            else
                                reqAirSupplyMax = LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet[_counter + 1].ValueStr;

                            // A minimum of 91 or more matches no band, so the branch leaves every
                            // box empty.
                            if (_counter < LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].SpecOptionSet.Count && avlAirSupplyMin >= Convert.ToDouble(_so.ValueStr) && avlAirSupplyMin < Convert.ToDouble(reqAirSupplyMax))
                            {
                                // Only size and coupling decide the path here. No third
                                // attribute's Signal status is tested.
                                if (LineItemBL.SpecSet[Attributes.ActuatorSize].Status != SpecStatus.Signal && LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].Status != SpecStatus.Signal)
                                {
                                    // The six hydraulic rating attributes and the housing are
                                    // cleared together with band, coupling and size. The first
                                    // evaluation then lists them without constraint.
                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydStrokeTimingAt0Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydStrokeTimingAt90Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydSpringEndTorque].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydTorqueAt0Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydTorqueAt90Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydAirEndTorque].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueId = 0;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = _so.ValueId;
                                    this.radTxtEquiAirSupply.Text = _so.ValueStr;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    // Sizes are tried in option order. As in the spring-return
                                    // branch, f blocks further sizes once a coupling passes.
                                    foreach (ISpecOption _soAS in LineItemBL.SpecSet[Attributes.ActuatorSize].SpecOptionSet)
                                    {
                                        if (_soAS.ValueId != 0 && _soAS.ValueStr != "NA" && _soAS.isValid && f != 1)
                                        {
                                            // Each size is stored and evaluated before its
                                            // couplings are read, so the coupling options are the
                                            // ones valid for this size.
                                            LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = _soAS.ValueId;
                                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                            if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                            {
                                                foreach (ISpecOption _SOCoupling in LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].SpecOptionSet)
                                                {
                                                    // The six ids and flags are declared inside the
                                                    // loop, so every coupling candidate starts with none
                                                    // passing.
                                                    int torq0Id = 0, airEndId = 0, torq90Id = 0, stroke0Id = 0, springEndId = 0, stroke90Id = 0;
                                                    bool torq0Ok = false, airEndOk = false, torq90Ok = false, stroke0Ok = false, springEndOk = false, stroke90Ok = false;

                                                    // Each valid coupling is stored and evaluated, so
                                                    // the six rating attributes and the housing reflect
                                                    // this size and coupling.
                                                    if (_SOCoupling.ValueId != 0 && _SOCoupling.ValueStr != "NA" && _SOCoupling.isValid)
                                                    {
                                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOCoupling.ValueId;
                                                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                        // Each hydraulic spring-return rating is the first
                                                        // valid option of its attribute. Each must be
                                                        // strictly greater than the torque with safety
                                                        // factor, and that includes the two stroke-timing
                                                        // attributes.
                                                        ISpecOption _SOTorq0 = LineItemBL.SpecSet[Attributes.HydTorqueAt0Degree].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                        // Equality fails here: with a requirement of 125, a
                                                        // rating of 125 sets no flag, while 126 does.
                                                        if (Convert.ToDouble(_SOTorq0.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                        {
                                                            torq0Ok = true;
                                                            torq0Id = _SOTorq0.ValueId;
                                                        }

                                                        ISpecOption _SOAirEnd = LineItemBL.SpecSet[Attributes.HydAirEndTorque].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                        if (Convert.ToDouble(_SOAirEnd.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                        {
                                                            airEndOk = true;
                                                            airEndId = _SOAirEnd.ValueId;
                                                        }

                                                        ISpecOption _SOTorq90 = LineItemBL.SpecSet[Attributes.HydTorqueAt90Degree].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                        if (Convert.ToDouble(_SOTorq90.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                        {
                                                            torq90Ok = true;
                                                            torq90Id = _SOTorq90.ValueId;
                                                        }

                                                        ISpecOption _SOStroke0 = LineItemBL.SpecSet[Attributes.HydStrokeTimingAt0Degree].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                        if (Convert.ToDouble(_SOStroke0.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                        {
                                                            stroke0Ok = true;
                                                            stroke0Id = _SOStroke0.ValueId;
                                                        }

                                                        ISpecOption _SOSpringEnd = LineItemBL.SpecSet[Attributes.HydSpringEndTorque].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                        if (Convert.ToDouble(_SOSpringEnd.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                        {
                                                            springEndOk = true;
                                                            springEndId = _SOSpringEnd.ValueId;
                                                        }

                                                        ISpecOption _SOStroke90 = LineItemBL.SpecSet[Attributes.HydStrokeTimingAt90Degree].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                        if (Convert.ToDouble(_SOStroke90.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                        {
                                                            stroke90Ok = true;
                                                            stroke90Id = _SOStroke90.ValueId;
                                                        }

                                                        // The housing is set from the first valid option
                                                        // before the six checks are combined, so it is
                                                        // written even for a coupling that then fails.
                                                        ISpecOption _SOHousingAvail = LineItemBL.SpecSet[Attributes.ActuatorHousing].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                        LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueId = _SOHousingAvail.ValueId;
                                                        LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueStr = _SOHousingAvail.ValueStr;

                                                        // All six checks must pass. One failure discards the
                                                        // coupling and moves on to the next.
                                                        if (torq0Ok && airEndOk && torq90Ok && stroke0Ok && springEndOk && stroke90Ok)
                                                        {
                                                            // The six ids are written only after every check
                                                            // passes, and one evaluation follows for the whole
                                                            // set.
                                                            LineItemBL.SpecSet[Attributes.HydTorqueAt0Degree].ValueId = torq0Id;
                                                            LineItemBL.SpecSet[Attributes.HydTorqueAt90Degree].ValueId = torq90Id;
                                                            LineItemBL.SpecSet[Attributes.HydAirEndTorque].ValueId = airEndId;
                                                            LineItemBL.SpecSet[Attributes.HydStrokeTimingAt0Degree].ValueId = stroke0Id;
                                                            LineItemBL.SpecSet[Attributes.HydSpringEndTorque].ValueId = springEndId;
                                                            LineItemBL.SpecSet[Attributes.HydStrokeTimingAt90Degree].ValueId = stroke90Id;

                                                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                            // The coupling is written again by both id and text
                                                            // after that evaluation, so the accepted candidate
                                                            // is what stays stored and shown.
                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOCoupling.ValueId;
                                                            LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr = _SOCoupling.ValueStr;
                                                            this.radtxtActModel.Text = _SOCoupling.ValueStr;

                                                            // Only ValueStr of the size is written here. The
                                                            // size's ValueId was already set when this size
                                                            // became the candidate.
                                                            LineItemBL.SpecSet[Attributes.ActuatorSize].ValueStr = _soAS.ValueStr;
                                                            this.radTxtActSize.Text = _soAS.ValueStr;

                                                            // Six boxes are filled from the options that passed.
                                                            // The air-end and spring-end boxes are set only here
                                                            // and in the matching lines of the other path.
                                                            this.radTxtActTorq0degree.Text = _SOTorq0.ValueStr;
                                                            this.radTxtActTorq90degree.Text = _SOTorq90.ValueStr;
                                                            this.radtxtAirEnd.Text = _SOAirEnd.ValueStr;
                                                            this.radTxtSRStrok0Deg.Text = _SOStroke0.ValueStr;
                                                            this.radTxtSRStrok90Deg.Text = _SOStroke90.ValueStr;
                                                            this.radtxtSpringEnd.Text = _SOSpringEnd.ValueStr;
                                                            // Setting f to 1 keeps the size selected. Without
                                                            // it, the check after the coupling loop would clear
                                                            // the size.
                                                            f = 1;
                                                            break;
                                                        }

                                                        // In this branch the rating boxes are written only
                                                        // on success. Clearing them after a failure keeps
                                                        // them blank for the next candidate.
                                                        this.radTxtActTorq0degree.Text = "";
                                                        this.radTxtActTorq90degree.Text = "";
                                                        this.radTxtSRStrok0Deg.Text = "";
                                                        this.radTxtSRStrok90Deg.Text = "";
                                                        this.radtxtAirEnd.Text = "";
                                                        this.radtxtSpringEnd.Text = "";

                                                        // The coupling goes back to 0 and the rules are
                                                        // evaluated, so the next coupling starts from the
                                                        // size alone. The housing written for this candidate
                                                        // is not cleared.
                                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;
                                                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                                    }
                                                }
                                            }
                                            // If no coupling fits this size, the size is cleared
                                            // and the rules re-run before the next size is tried.
                                            if (f != 1)
                                            {
                                                LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;
                                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Only size and coupling are saved. Every rating, the housing,
                                    // the coupling and the size itself are cleared before the
                                    // first evaluation, and then the saved values are put back.
                                    int savedActSize = LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId;
                                    int savedActCoupling = LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].Status != SpecStatus.Signal)
                                        savedActCoupling = 0;

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydTorqueAt0Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydTorqueAt90Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydAirEndTorque].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydStrokeTimingAt0Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydSpringEndTorque].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.HydStrokeTimingAt90Degree].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;
                                    LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueId = 0;

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;

                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    LineItemBL.SpecSet[Attributes.AirSupplyEquivalent].ValueId = _so.ValueId;
                                    this.radTxtEquiAirSupply.Text = _so.ValueStr;

                                    LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = savedActSize;
                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                    if (savedActCoupling != 0)
                                    {
                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = savedActCoupling;
                                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                    }

                                    if (LineItemBL.SpecSet[Attributes.ValveActuatorCoupling] != null)
                                    {
                                        foreach (ISpecOption _SOCoupling in LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].SpecOptionSet)
                                        {
                                            int torq0Id = 0, airEndId = 0, torq90Id = 0, stroke0Id = 0, springEndId = 0, stroke90Id = 0;
                                            bool torq0Ok = false, airEndOk = false, torq90Ok = false, stroke0Ok = false, springEndOk = false, stroke90Ok = false;

                                            if (_SOCoupling.ValueId != 0 && _SOCoupling.ValueStr != "NA" && _SOCoupling.isValid)
                                            {
                                                // A fixed coupling is not replaced. Each pass then
                                                // tests the ratings produced by that same coupling.
                                                if (savedActCoupling == 0)
                                                {
                                                    LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOCoupling.ValueId;
                                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                                }

                                                // The six checks match those of the rebuild path and
                                                // require each rating to be strictly greater than
                                                // the requirement.
                                                ISpecOption _SOTorq0 = LineItemBL.SpecSet[Attributes.HydTorqueAt0Degree].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                if (Convert.ToDouble(_SOTorq0.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    torq0Ok = true;
                                                    torq0Id = _SOTorq0.ValueId;
                                                }

                                                ISpecOption _SOAirEnd = LineItemBL.SpecSet[Attributes.HydAirEndTorque].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                if (Convert.ToDouble(_SOAirEnd.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    airEndOk = true;
                                                    airEndId = _SOAirEnd.ValueId;
                                                }

                                                ISpecOption _SOTorq90 = LineItemBL.SpecSet[Attributes.HydTorqueAt90Degree].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                if (Convert.ToDouble(_SOTorq90.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    torq90Ok = true;
                                                    torq90Id = _SOTorq90.ValueId;
                                                }

                                                ISpecOption _SOStroke0 = LineItemBL.SpecSet[Attributes.HydStrokeTimingAt0Degree].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                if (Convert.ToDouble(_SOStroke0.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    stroke0Ok = true;
                                                    stroke0Id = _SOStroke0.ValueId;
                                                }

                                                ISpecOption _SOSpringEnd = LineItemBL.SpecSet[Attributes.HydSpringEndTorque].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                if (Convert.ToDouble(_SOSpringEnd.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    springEndOk = true;
                                                    springEndId = _SOSpringEnd.ValueId;
                                                }

                                                ISpecOption _SOStroke90 = LineItemBL.SpecSet[Attributes.HydStrokeTimingAt90Degree].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                if (Convert.ToDouble(_SOStroke90.ValueStr) > Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                                                {
                                                    stroke90Ok = true;
                                                    stroke90Id = _SOStroke90.ValueId;
                                                }

                                                // The housing is set from the first valid option for
                                                // each candidate before the six results are
                                                // combined.
                                                ISpecOption _SOHousingAvail = LineItemBL.SpecSet[Attributes.ActuatorHousing].SpecOptionSet.Where((o) => { return o.isValid; }).FirstOrDefault();
                                                LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueId = _SOHousingAvail.ValueId;
                                                LineItemBL.SpecSet[Attributes.ActuatorHousing].ValueStr = _SOHousingAvail.ValueStr;

                                                if (torq0Ok && airEndOk && torq90Ok && stroke0Ok && springEndOk && stroke90Ok)
                                                {
                                                    LineItemBL.SpecSet[Attributes.HydTorqueAt0Degree].ValueId = torq0Id;
                                                    LineItemBL.SpecSet[Attributes.HydTorqueAt90Degree].ValueId = torq90Id;
                                                    LineItemBL.SpecSet[Attributes.HydAirEndTorque].ValueId = airEndId;
                                                    LineItemBL.SpecSet[Attributes.HydStrokeTimingAt0Degree].ValueId = stroke0Id;
                                                    LineItemBL.SpecSet[Attributes.HydSpringEndTorque].ValueId = springEndId;
                                                    LineItemBL.SpecSet[Attributes.HydStrokeTimingAt90Degree].ValueId = stroke90Id;

                                                    RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                                    // The coupling is stored only when the user did not
                                                    // fix it. The display then reads the spec, so it
                                                    // shows the fixed coupling in that case.
                                                    if (savedActCoupling == 0)
                                                    {
                                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = _SOCoupling.ValueId;
                                                        LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr = _SOCoupling.ValueStr;
                                                    }

                                                    // Model and size text come from the spec, so they
                                                    // show a fixed coupling and the restored size.
                                                    this.radtxtActModel.Text = LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueStr;
                                                    this.radTxtActSize.Text = LineItemBL.SpecSet[Attributes.ActuatorSize].ValueStr;

                                                    this.radTxtActTorq0degree.Text = _SOTorq0.ValueStr;
                                                    this.radTxtActTorq90degree.Text = _SOTorq90.ValueStr;
                                                    this.radtxtAirEnd.Text = _SOAirEnd.ValueStr;
                                                    this.radTxtSRStrok0Deg.Text = _SOStroke0.ValueStr;
                                                    this.radTxtSRStrok90Deg.Text = _SOStroke90.ValueStr;
                                                    this.radtxtSpringEnd.Text = _SOSpringEnd.ValueStr;
                                                    // The break leaves the coupling loop before the
                                                    // failure reset, so the accepted ratings stay
                                                    // stored.
                                                    break;
                                                }

                                                this.radTxtActTorq0degree.Text = "";
                                                this.radTxtActTorq90degree.Text = "";
                                                this.radTxtSRStrok0Deg.Text = "";
                                                this.radTxtSRStrok90Deg.Text = "";
                                                this.radtxtAirEnd.Text = "";
                                                this.radtxtSpringEnd.Text = "";

                                                // After a failed coupling, the coupling id goes back
                                                // to 0 and the rules are evaluated before the next
                                                // option is tried.
                                                LineItemBL.SpecSet[Attributes.ValveActuatorCoupling].ValueId = 0;
                                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                            }
                                        }
                                    }
                                }
                            }
                            // The counter step keeps _counter aligned with _so across passes.
                            _counter++;
                        }
                    }
                }
                #endregion

                #region Rotary Scotch Yoke
                else if (_actuatorTypeID == Convert.ToInt32(ActuatorType.RSLT) && _actuatorTypeID != Convert.ToInt32(ActuatorType.None) && _valveID != -1 && this.radTxtTotTorqueWSF.Text != string.Empty && this.radTxtTotTorqueWSF.Text != "" && this.radTxtTotTorqueWSF.Text != "0")
                {
                    // This branch has no band walk. Its guard also requires a non-blank, non-zero
                    // torque with safety factor, so a failed guard skips the branch without
                    // clearing these boxes.
                    this.radTxtActTorque.Text = "";
                    this.radtxtActModel.Text = "";

                    // With neither the model nor WeatherProof fixed, every dependent value is
                    // cleared and then re-derived from the first torque option that covers the
                    // requirement.
                    if (LineItemBL.SpecSet[Attributes.ActuatorModel].Status != SpecStatus.Signal && LineItemBL.SpecSet[Attributes.WeatherProof].Status != SpecStatus.Signal)
                    {
                        LineItemBL.SpecSet[Attributes.AvailableTorque].ValueId = 0;
                        LineItemBL.SpecSet[Attributes.ActuatorModel].ValueId = 0;
                        LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = 0;
                        LineItemBL.SpecSet[Attributes.WeatherProof].ValueId = 0;

                        // This single evaluation runs with torque, model, size and WeatherProof
                        // cleared. The torque list it leaves is what the search below walks.
                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                        foreach (ISpecOption _soAT in LineItemBL.SpecSet[Attributes.AvailableTorque].SpecOptionSet)
                        {
                            // Greater-than-or-equal applies. With options 80, 120 and 150 and a
                            // requirement of 120, 120 is taken and the loop stops.
                            if (_soAT.ValueId != 0 && _soAT.ValueStr != "NA" && _soAT.isValid && Convert.ToDouble(_soAT.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                            {
                                this.radTxtActTorque.Text = _soAT.ValueStr;
                                // Storing the torque id and evaluating narrows model, size,
                                // WeatherProof, coating and mounting to the options valid for that
                                // torque.
                                LineItemBL.SpecSet[Attributes.AvailableTorque].ValueId = _soAT.ValueId;

                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                                // After the torque is fixed, the model, size, WeatherProof,
                                // coating and mounting each take the first option the rules leave
                                // valid.
                                ISpecOption _SOActModel = LineItemBL.SpecSet[Attributes.ActuatorModel].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                LineItemBL.SpecSet[Attributes.ActuatorModel].ValueStr = _SOActModel.ValueStr;
                                LineItemBL.SpecSet[Attributes.ActuatorModel].ValueId = _SOActModel.ValueId;

                                // The size is stored in the spec, but this branch never fills
                                // radTxtActSize.
                                ISpecOption _SOActSiz = LineItemBL.SpecSet[Attributes.ActuatorSize].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                LineItemBL.SpecSet[Attributes.ActuatorSize].ValueStr = _SOActSiz.ValueStr;
                                LineItemBL.SpecSet[Attributes.ActuatorSize].ValueId = _SOActSiz.ValueId;

                                ISpecOption _SOSrtBdyMat = LineItemBL.SpecSet[Attributes.WeatherProof].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                LineItemBL.SpecSet[Attributes.WeatherProof].ValueStr = _SOSrtBdyMat.ValueStr;
                                LineItemBL.SpecSet[Attributes.WeatherProof].ValueId = _SOSrtBdyMat.ValueId;

                                // Coating and mounting are not cleared before this path's
                                // evaluation. They are still overwritten here with the first
                                // option left valid.
                                ISpecOption _SOCoating = LineItemBL.SpecSet[Attributes.ActuatorCoating].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                LineItemBL.SpecSet[Attributes.ActuatorCoating].ValueStr = _SOCoating.ValueStr;
                                LineItemBL.SpecSet[Attributes.ActuatorCoating].ValueId = _SOCoating.ValueId;

                                ISpecOption _SOMounting = LineItemBL.SpecSet[Attributes.ActuatorMounting].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                LineItemBL.SpecSet[Attributes.ActuatorMounting].ValueStr = _SOMounting.ValueStr;
                                LineItemBL.SpecSet[Attributes.ActuatorMounting].ValueId = _SOMounting.ValueId;

                                // The model box shows the model picked above, and the break keeps
                                // the first qualifying torque.
                                this.radtxtActModel.Text = _SOActModel.ValueStr;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Only the model is kept when it is Signal. WeatherProof, mounting and
                        // coating are cleared and re-derived from the rules.
                        int savedActMod = LineItemBL.SpecSet[Attributes.ActuatorModel].ValueId;

                        if (LineItemBL.SpecSet[Attributes.ActuatorModel].Status != SpecStatus.Signal)
                            savedActMod = 0;

                        // ActuatorSize is not cleared in this path, so the first evaluation runs
                        // with the current size still in place.
                        LineItemBL.SpecSet[Attributes.AvailableTorque].ValueId = 0;
                        LineItemBL.SpecSet[Attributes.ActuatorModel].ValueId = 0;
                        LineItemBL.SpecSet[Attributes.WeatherProof].ValueId = 0;
                        LineItemBL.SpecSet[Attributes.ActuatorMounting].ValueId = 0;
                        LineItemBL.SpecSet[Attributes.ActuatorCoating].ValueId = 0;

                        RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                        // The saved model is restored before the torque search, so the search
                        // lists only the torques that model offers.
                        if (savedActMod != 0)
                        {
                            LineItemBL.SpecSet[Attributes.ActuatorModel].ValueId = savedActMod;
                            RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);
                        }

                        foreach (ISpecOption _soAT in LineItemBL.SpecSet[Attributes.AvailableTorque].SpecOptionSet)
                        {
                            if (_soAT.ValueId != 0 && _soAT.ValueStr != "NA" && _soAT.isValid && Convert.ToDouble(_soAT.ValueStr) >= Convert.ToDouble(this.radTxtTotTorqueWSF.Text))
                            {
                                this.radTxtActTorque.Text = _soAT.ValueStr;
                                LineItemBL.SpecSet[Attributes.AvailableTorque].ValueId = _soAT.ValueId;

                                // This evaluation runs with the chosen torque and any restored
                                // model, so the picks below come from options valid for both.
                                RuleEngine.RuleEngine.EvaluateRules(LineItemBL, true);

                                // A fixed model is not replaced. The display then reads it back
                                // from the spec.
                                if (savedActMod == 0)
                                {
                                    ISpecOption _SOActModel = LineItemBL.SpecSet[Attributes.ActuatorModel].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                    LineItemBL.SpecSet[Attributes.ActuatorModel].ValueStr = _SOActModel.ValueStr;
                                    LineItemBL.SpecSet[Attributes.ActuatorModel].ValueId = _SOActModel.ValueId;
                                }

                                ISpecOption _SOSrtBdyMat = LineItemBL.SpecSet[Attributes.WeatherProof].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                LineItemBL.SpecSet[Attributes.WeatherProof].ValueStr = _SOSrtBdyMat.ValueStr;
                                LineItemBL.SpecSet[Attributes.WeatherProof].ValueId = _SOSrtBdyMat.ValueId;

                                ISpecOption _SOCoating = LineItemBL.SpecSet[Attributes.ActuatorCoating].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                LineItemBL.SpecSet[Attributes.ActuatorCoating].ValueStr = _SOCoating.ValueStr;
                                LineItemBL.SpecSet[Attributes.ActuatorCoating].ValueId = _SOCoating.ValueId;

                                ISpecOption _SOMounting = LineItemBL.SpecSet[Attributes.ActuatorMounting].SpecOptionSet.Where((_so) => { return _so.isValid; }).FirstOrDefault();
                                LineItemBL.SpecSet[Attributes.ActuatorMounting].ValueStr = _SOMounting.ValueStr;
                                LineItemBL.SpecSet[Attributes.ActuatorMounting].ValueId = _SOMounting.ValueId;

                                // Reading the model from the spec shows the kept model when one
                                // was fixed, or the one just picked.
                                this.radtxtActModel.Text = LineItemBL.SpecSet[Attributes.ActuatorModel].ValueStr;
                                break;
                            }
                        }
                    }
                }
                #endregion

                #region Remaining Actuators

                // The total torque is recalculated after selection, because the chosen options can
                // change the values it reads.
                CalculateActTotalTorque(_actuatorTypeID);

                // Act_ShowHideFields receives the same type id, including -1 when no actuator
                // component exists.
                Act_ShowHideFields(_actuatorTypeID);

                // For type 76790 success is judged by the model text, because that branch never
                // fills radTxtActSize. For every other type it is judged by the size text.
                if (_actuatorTypeID != -1)
                {
                    if (_actuatorTypeID == 76790)
                    {
                        if (this.radtxtActModel.Text == "")
                        {
                            // The two-line message sits at y 21, a few pixels above the empty
                            // label at y 26. Every branch below uses the same pairing.
                            this.radLblNoActSizeAvail.Text = "No Actuator is available" + Environment.NewLine + " for Required Torque.";
                            // rpvpActuator shows Cross on failure and Tick on success. This is the
                            // only result indicator on the page tab.
                            rpvpActuator.Image = AL.Properties.Resources.Cross;
                            this.radLblNoActSizeAvail.Location = new Point(267, 21);
                        }
                        else
                        {
                            this.radLblNoActSizeAvail.Text = "";
                            this.radLblNoActSizeAvail.Location = new Point(267, 26);
                            rpvpActuator.Image = AL.Properties.Resources.Tick;
                        }
                    } 
                    else if (this.radTxtActSize.Text == "" && _actuatorTypeID != 76790)
                    {
                        // If the spec has no ActuatorSize attribute, the label keeps its previous
                        // text and position, and only the icon changes to Cross.
                        if (LineItemBL.SpecSet[Attributes.ActuatorSize] != null)
                        {                        
                            // A size with Signal status means the user fixed a size that lacks
                            // enough torque. This message differs from the one shown when the
                            // search simply found no size.
                            if (LineItemBL.SpecSet[Attributes.ActuatorSize].Status == SpecStatus.Signal)
                            {
                                this.radLblNoActSizeAvail.Text = "Actuator Torque is less than Required Torque" + Environment.NewLine + " for selected Actuator Size.";
                                this.radLblNoActSizeAvail.Location = new Point(267, 21);
                            }
                            else
                            {
                                this.radLblNoActSizeAvail.Text = "No Actuator size is available" + Environment.NewLine + " for Required Torque.";
                                this.radLblNoActSizeAvail.Location = new Point(267, 21);
                            }                        
                        }
                        rpvpActuator.Image = AL.Properties.Resources.Cross;        
                    }
                    else
                    {
                        this.radLblNoActSizeAvail.Text = "";
                        this.radLblNoActSizeAvail.Location = new Point(267, 26);
                        rpvpActuator.Image = AL.Properties.Resources.Tick;                    
                    }
                }

                // The selection panels are shown or hidden only while the Actuator page is active.
                // A valve id or actuator type of -1 hides them.
                if (Convert.ToString(rpvLineItem.SelectedPage.Tag) == "Actuator")
                {
                    if (_actuatorTypeID == -1 || _valveID == -1)
                    {
                        // Both groups are hidden or shown together, and only while the Actuator
                        // page is selected.
                        this.radGrpActSelection.Visible = false;

                        this.radGrpActTorqDetails.Visible = false;
                    }
                    else
                    {
                        this.radGrpActSelection.Visible = true;

                        this.radGrpActTorqDetails.Visible = true;
                    }
                }

                if (_actuatorTypeID != -1)
                {
                    // The grid is refreshed only when an actuator component exists, so the spec
                    // values written above appear in rgvSpecSet.
                    this.rgvSpecSet.MasterTemplate.Refresh();
                    // Refreshing the spec grid resets its group layout. The first group is
                    // expanded and the rest are collapsed so the view stays the same.
                    if (rgvSpecSet.Groups.Count > 0)
                    {
                        rgvSpecSet.Groups[0].Expand();
                        // The loop starts at 1 because group 0 was just expanded. With a single
                        // group it does nothing.
                        for (int i = 1; i < rgvSpecSet.Groups.Count; i++)
                        {
                            rgvSpecSet.Groups[i].Collapse();
                        }
                    }
                }

                #endregion

                LineItemBL.SupperessSpecoutRule = false;
            }
            catch (Exception ex)
            {
                // Any exception is re-thrown to the caller. The finally block below also turns
                // SupperessSpecoutRule off after a failure or an early return.
                throw;
            }
            finally
            {
                LineItemBL.SupperessSpecoutRule = false;
            }
        }

        #endregion        

    }
}
