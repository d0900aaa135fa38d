/*
 * Evaluates configuration rules against a line item's specs and marks each spec option valid or
 * invalid, and each rule passed or failed, through static state shared by every method here.
 * EvaluateRules copies the line item's specs, rule-set headers and process conditions into static
 * fields and converts the conditions to bar gauge and Celsius. On a full refresh it resets pass
 * and validity flags, then fails rules through pressure-temperature checks (EvaluatePTRules,
 * CheckPTRule) and interpolation checks (EvaluateInterpolationRules, CheckInterpolationRule,
 * Interpolate). It then repeats a constraint-propagation pass until nothing changes. In that pass
 * ValidateSpecOptionsANDEvaluateOtherRules and EvaluateOtherRules carry each attribute's allowed
 * values into the other rule sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared;
using System.Data;

namespace RuleEngine
{
    /// <summary>
    /// All state is held in static fields, so the values from one EvaluateRules call stay in place
    /// until the next call overwrites them, and the private helpers read the fields that
    /// EvaluateRules set.
    /// </summary>
    public static class RuleEngine
    {
        /// <summary>
        /// Comparison operators, matched to a PT rule detail's OperatorId by cast. Implicit
        /// numbering gives EQ 1, LT 2, GT 3, LTEQ 4 and GTEQ 5. An id outside these, including
        /// Undefined, satisfies none of the tests in CheckPTRule, so the detail passes.
        /// </summary>
        private enum Operators
        {
            Undefined = 0,
            EQ = 1,
            LT,
            GT,
            LTEQ,
            GTEQ,
        }

        /// <summary>
        /// Attribute ids for pressure-temperature and interpolation rule details, matched by cast
        /// against the ids stored in the rule data. Implicit members take the previous value plus
        /// one: MinTemp is 36 through DesignMaxPressure at 40, DesignMinPressure is 101 and MaxP1
        /// is 5005. Changing any value breaks the match with stored rules.
        /// </summary>
        private enum PTAttributes
        {

            Undefined = 0,
            MaxTemp = 35,
            MinTemp,
            MaxPressure,
            MinPressure,
            DesignMaxTemp,
            DesignMaxPressure,
            DesignMinTemp = 100,
            DesignMinPressure,            
            MaxDP = 5004,
            MaxP1,
            MaxP2 = 5006,
            MaxAmbientTemp = 5002,
            MinAmbientTemp =5001,
            BackPressure = 76415,
            SetPressure = 76448
        }

        private static bool RecheckRequired = false;//Needed to loop through rule evaluation for all specs
        /// <summary>
        /// Process conditions rounded and converted by EvaluateRules: temperatures in Celsius,
        /// pressures in bar gauge. EvaluatePTRules and SetAttributeValue read them as the input
        /// values that rule limits are tested against.
        /// </summary>
        private static double MaxTemp, MinTemp, MaxAmbient, MinAmbient, MaxPress, MinPress, DesignMaxTemp,
                             DesignMinTemp, DesignMaxPress, DesignMinPress, MaxP1, MaxP2, SRV_SetPressure, SRV_TotalBackPressure,
                             MaxDP, OutletDesignMaxTemp, OutletDesignMaxPress;//For Pressure Temperature Rules
        //For Interpolation Rules
        private static double? InputValue = null;
        /// <summary>
        /// Holds the threshold-widened limit for the current PT detail. It stays null when the rule
        /// set has a zero threshold for that quantity, and CheckPTRule then fails the detail on the
        /// plain limit alone.
        /// </summary>
        private static double? ThresholdRuleValue = null;
        /// <summary>
        /// Scratch values for one CheckInterpolationRule call. That method zeroes them on entry, so
        /// nothing carries over from one rule to the next.
        /// </summary>
        private static double dbl_InputTemperatureValue = 0;
        private static double dbl_InputPressureValue = 0;
        private static double dblLB_TemperatureValue = 0;
        private static double dblLB_PressureValue = 0;
        private static double dblUB_TemperaturValue = 0;
        private static double dblUB_PressureValue = 0;
        private static double dbl_InterpolatePressureValue = 0;
        /// <summary>
        /// Set false in CheckInterpolationRule when the input lies outside the table's
        /// first-attribute range, so that no bracketing pair exists.
        /// </summary>
        private static bool IsCheckRequired = true;
        private static bool IsRuleValid = false;
        /// <summary>
        /// First-attribute and second-attribute ids taken from the first interpolation detail. They
        /// are used only when the rule set does not use outlet design data.
        /// </summary>
        private static int Attribute1ID = 0;
        private static int Attribute2ID = 0;
        /// <summary>
        /// Column cursor shared by both loops in EvaluateOtherRules. It is a static field rather
        /// than a local, so its value stays after the loop ends.
        /// </summary>
        private static int detailIndex;
        /// <summary>
        /// Spec count captured once per EvaluateRules call. The propagation loop scans only this
        /// many specs when it looks for an attribute's spec.
        /// </summary>
        private static int SpecCount;
        /// <summary>
        /// Allowed value ids for the attribute being processed. EvaluateRules fills it, then
        /// ValidateSpecOptionsANDEvaluateOtherRules and EvaluateOtherRules read it. It is cleared
        /// and refilled for every attribute, so it holds only the latest attribute's values.
        /// </summary>
        private static HashSet<int> ValidValues;
        private static double RuleValue;
        /// <summary>
        /// Per-rule-set tolerances copied from the header being evaluated in EvaluatePTRules.
        /// Max-side limits are widened by adding them and min-side limits by subtracting them.
        /// </summary>
        private static decimal? ThresholdPressure = null, ThresholdTemperature = null;

        /// <summary>
        /// Rule-set headers of the line item being evaluated. The counts stored on each header
        /// (AttCnt, RulescCnt, RuleDtlCnt) are refreshed at the start of EvaluateRules and then
        /// bound the later loops.
        /// </summary>
        private static IRuleSetHdr[] _arrRuleSetHdr;

        private static IRuleSetHdr[] arrRuleSetHdr
        {
            get { return _arrRuleSetHdr; }
            set { _arrRuleSetHdr = value; }
        }
        /// <summary>
        /// Specs being evaluated, either the line item's SpecSet or its SpecSet_Conflict, chosen by
        /// EvaluateRules.
        /// </summary>
        private static ISpecSet _lSpecSet;

        private static ISpecSet lSpecSet
        {
            get { return _lSpecSet; }
            set { _lSpecSet = value; }
        }

        /// <summary>
        /// Line item supplying the process and design data. EvaluateOtherRules reads its rule-set
        /// headers through this field.
        /// </summary>
        private static ILineItemBL _LineItemBL;

        private static ILineItemBL LineItemBL
        {
            get { return _LineItemBL; }
            set { _LineItemBL = value; }
        }

        /// <summary>
        /// Entry point. It loads state from pLineItemBL, optionally runs the full refresh, applies
        /// the cavitation, flashing and noise option rules, then propagates selections until a pass
        /// changes nothing. Results are written back into the spec options' isValid and
        /// InvalidReasonDetails and into each rule's IsPass; nothing is returned.
        /// </summary>
        public static void EvaluateRules(ILineItemBL pLineItemBL, bool FullRefreshRequired = false, bool CallFromConflictManagement = false)
        {
            try
            {
                int AttributeValue;
                bool IsUIAttribute, IsNonEditable, IgnoreFromRule, IsOtherValue;
                int specIndex = 0;
                
                // A fresh set per call, so allowed values left by an earlier call cannot leak into
                // this one.
                ValidValues = new HashSet<int>();

                ISpec oSpec;
                int loop2 = 0;
                
                // Conflict management evaluates against a separate spec set, so the same rules can
                // be run over it without touching the line item's main SpecSet.
                if(CallFromConflictManagement)
                {
                    lSpecSet = pLineItemBL.SpecSet_Conflict;
                }
                else
                {
                    lSpecSet = pLineItemBL.SpecSet;
                }
                
                arrRuleSetHdr = pLineItemBL.arrRuleSetHdr;
                LineItemBL = pLineItemBL;

                // Called before any unit conversion or CommonShared limit below is read.
                CommonShared.AssignUOMIDsTODll();

                //Pressure Temperature Rule:Initialise Rule variables
                MaxTemp = Math.Round(CommonShared.MaxTemperature,3);
                // Pressures are converted to bar gauge and temperatures to Celsius, so every rule
                // limit compares in one unit system. MaxP1 is taken from the same
                // CommonShared.MaxPressure as MaxPress.
                MinTemp = Math.Round(CommonShared.MinTemperature, 3);
                MaxPress = Math.Round(CommonShared.MaxPressure, 3);
                MinPress = Math.Round(CommonShared.MinPressure, 3);
                MaxP1 = Math.Round(CommonShared.MaxPressure,3);
                // MaxP2 is rounded to 2 decimals while the other process limits keep 3. For
                // example, 12.3456 becomes 12.35 here, where the others would keep 12.346.
                MaxP2 = Math.Round(CommonShared.MaxPressureP2, 2);
                MaxDP = Math.Round(CommonShared.MaxPD, 3);
                // Safety relief valve set pressure and total back pressure, both converted to bar
                // gauge from the units stored on the line item.
                SRV_SetPressure = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.SRV_SetPressure, LineItemBL.SRV_SetPressureUnit, CommonShared.PRESSURE_TYPE_GAUGE),3);
                SRV_TotalBackPressure = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.SRV_TotalBackPressure, LineItemBL.SRV_BuiltUpPressureUnit, CommonShared.PRESSURE_TYPE_GAUGE),3);                

                //Ambient Temperature
                MaxAmbient = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.MaximumAmbientTemp, LineItemBL.MaxAmbientTempUnit, CommonShared.TEMPERATURE_TYPE_CELSIUS),2);
                // Ambient temperatures are converted to Celsius and rounded to 2 decimals.
                MinAmbient = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.MinimumAmbientTemp, LineItemBL.MinAmbientTempUnit, CommonShared.TEMPERATURE_TYPE_CELSIUS),2);

                // Interpolation rules: Initialise Design Data

                if (LineItemBL.DesignDataTemperatureMax == CommonShared.NullDoubleValue)
                    DesignMaxTemp = 0;
                else
                    DesignMaxTemp = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.DesignDataTemperatureMax, LineItemBL.DesignDataTemperatureUnit, CommonShared.TEMPERATURE_TYPE_CELSIUS),3);
                // Design data equal to CommonShared.NullDoubleValue is taken as 0 rather than
                // converted. A rule such as DesignMinTemp GTEQ 10 then sees an input of 0 and
                // fails unless a threshold widens the limit enough.
                if (LineItemBL.DesignDataTemperatureMin == CommonShared.NullDoubleValue)
                    DesignMinTemp = 0;
                else
                    DesignMinTemp = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.DesignDataTemperatureMin, LineItemBL.DesignDataTemperatureUnit, CommonShared.TEMPERATURE_TYPE_CELSIUS),3);
                if (LineItemBL.DesignDataPressureMax == CommonShared.NullDoubleValue)
                    DesignMaxPress = 0;
                else
                    DesignMaxPress = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.DesignDataPressureMax, LineItemBL.DesignDataPressureUnit, CommonShared.PRESSURE_TYPE_GAUGE),3);
                if (LineItemBL.DesignDataPressureMin == CommonShared.NullDoubleValue)
                    DesignMinPress = 0;
                else
                    DesignMinPress = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.DesignDataPressureMin, LineItemBL.DesignDataPressureUnit, CommonShared.PRESSURE_TYPE_GAUGE),3);

                //for outlet temp and pressure
                if (LineItemBL.OutletDesignDataTemperatureMax == CommonShared.NullDoubleValue)
                    OutletDesignMaxTemp = 0;
                else
                    OutletDesignMaxTemp = Math.Round(UOMConversion.UnitConversion.ConvertTemperature(LineItemBL.OutletDesignDataTemperatureMax, LineItemBL.DesignDataTemperatureUnit, CommonShared.TEMPERATURE_TYPE_CELSIUS),3);
                // The outlet design values are converted with the same design units as the inlet
                // values. They are used instead of the inlet design max values only for rule sets
                // whose UseOutletDesignTempPress is set.
                if (LineItemBL.OutletDesignDataPressureMax == CommonShared.NullDoubleValue)
                    OutletDesignMaxPress = 0;
                else
                    OutletDesignMaxPress = Math.Round(UOMConversion.UnitConversion.ConvertPressureBar(LineItemBL.OutletDesignDataPressureMax, LineItemBL.DesignDataPressureUnit, CommonShared.PRESSURE_TYPE_GAUGE),3);

                // The spec count is fixed here, so the propagation loop below scans only these
                // many specs even if the set changes later.
                SpecCount = lSpecSet.Count();                
                // Refreshes the counts on each header and rule from the current array lengths,
                // because the later loops are bounded by AttCnt, RulescCnt and RuleDtlCnt. The
                // loop stops at the first header whose Rules is null.
                for (int loop = 0; loop < arrRuleSetHdr.Length; loop++)
                {
                    if (arrRuleSetHdr[loop].Rules == null) break;
                    arrRuleSetHdr[loop].AttCnt = 0;
                    arrRuleSetHdr[loop].AttCnt = arrRuleSetHdr[loop].AttributeIDs.Length;
                    arrRuleSetHdr[loop].RulescCnt = 0;

                    for (int loop1 = 0; loop1 < arrRuleSetHdr[loop].Rules.Length; loop1++)
                    {
                        arrRuleSetHdr[loop].RulescCnt = arrRuleSetHdr[loop].Rules.Length;
                        arrRuleSetHdr[loop].Rules[loop1].RuleDtlCnt = 0;
                        arrRuleSetHdr[loop].Rules[loop1].RuleDtlCnt = arrRuleSetHdr[loop].Rules[loop1].RuleDetails.Length;
                    }
                }
                // Rule-set applicability is worked out once and then the flag is cleared, so later
                // calls keep the IsEnabled values until the line item sets the flag again.
                if (LineItemBL.CheckApplicableRuleSetHdr)
                {
                    foreach (IRuleSetHdr ruleSetHdr in arrRuleSetHdr)
                    {
                        ruleSetHdr.IsEnabled = true;
                        // Only Severe headers can be disabled. For each attribute pair in order, a
                        // spec whose ParentProductId equals the alias enables the header.
                        // Otherwise, no spec with that ProductId disables it. A pair matched only
                        // by ProductId passes on to the next pair, and if every pair is matched
                        // that way the header stays enabled.
                        if (ruleSetHdr.ProductLineId == (long)CommonShared.SelectionGuideType.Severe)
                        {
                            foreach (IProdAttrPair prodAttrPair in ruleSetHdr.AttributeIDs)
                            {
                                if (lSpecSet.Any(p => p.ParentProductId == prodAttrPair.ProductAlias))
                                {
                                    ruleSetHdr.IsEnabled = true;
                                    break;
                                }
                                else if (!lSpecSet.Any(x => x.ProductId == prodAttrPair.ProductAlias))
                                {
                                    ruleSetHdr.IsEnabled = false;
                                    break;
                                }
                            }
                        }
                    }
                    LineItemBL.CheckApplicableRuleSetHdr = false;
                }

                // A full refresh rebuilds results from scratch: rules are reset to passing,
                // in-effect options are revalidated, and then the fluid, PT and interpolation
                // checks fail rules again.
                if (FullRefreshRequired)
                {
                    // Sets every rule of every header back to passing. The loop stops at the first
                    // header with null Rules.
                    for (int i = 0; i < arrRuleSetHdr.Count(); i++)
                    {
                        if (arrRuleSetHdr[i].Rules == null)
                            break;
                        for (int j = 0; j < arrRuleSetHdr[i].Rules.Count(); j++)
                        {
                            arrRuleSetHdr[i].Rules[j].IsPass = true;
                        }
                    }

                    // Only options flagged isInEffect are reset, and their reason text is cleared,
                    // because ValidateSpecOptionsANDEvaluateOtherRules appends to it. The loop
                    // stops at the first spec whose SpecOptionSet is null.
                    for (int i = 0; i < lSpecSet.Count; i++)
                    {
                        if (lSpecSet[i].SpecOptionSet == null)
                            break;
                        for (int j = 0; j < lSpecSet[i].SpecOptionSet.Count; j++)
                        {
                            if (lSpecSet[i].SpecOptionSet[j].isInEffect)
                            {
                                lSpecSet[i].SpecOptionSet[j].isValid = true;
                                lSpecSet[i].SpecOptionSet[j].InvalidReasonDetails = string.Empty;
                            }
                        }
                    }

                    //If solution is selected one we have to refresh the rules for all Attributes
                    //When Solution is refreshed on start-up, all the attributes are refreshed once

                    if (CommonShared.isServiceCalculationRequired && lSpecSet[CommonShared.Attributes.FluidServices] != null)
                    {
                        // Only the option whose ValueId equals the line item's FluidServices stays
                        // valid. The spec's value is then forced to that service with a Valid
                        // status, so the propagation loop treats it as a user selection.
                        foreach (ISpecOption SpecOpt in lSpecSet[CommonShared.Attributes.FluidServices].SpecOptionSet)
                        {
                            if (pLineItemBL.FluidServices != SpecOpt.ValueId)
                                SpecOpt.isValid = false;
                            else
                                SpecOpt.isValid = true;
                        }

                        //Need to Set Fluid Services For refreshing rules
                        lSpecSet[CommonShared.Attributes.FluidServices].ValueId = pLineItemBL.FluidServices;
                        lSpecSet[CommonShared.Attributes.FluidServices].Status = CommonShared.SpecStatus.Valid;
                        // In each enabled header that uses the FluidServices attribute, a passing
                        // rule fails if any of its details names a fluid service other than the
                        // selected one. For example, with service 7 selected, a rule whose
                        // FluidServices detail is 9 fails.
                        foreach (IRuleSetHdr item in arrRuleSetHdr)
                        {
                            if (item.IsEnabled)
                            {
                                //If attribute exist in current ruleset
                                if (item.AttributeIDs.Any(t => t.AttributeID == (int)CommonShared.Attributes.FluidServices))
                                {
                                    foreach (ISpecOption SpecOpt in lSpecSet[CommonShared.Attributes.FluidServices].SpecOptionSet)
                                    {
                                        if (pLineItemBL.FluidServices != SpecOpt.ValueId)
                                        {
                                            for (int j = 0; j < item.Rules.Count(); j++)
                                            {
                                                //get the pass rules
                                                if (item.Rules[j].IsPass)
                                                {
                                                    //Need to mark the rule fail where -> attributeid = 1042 and valueid = all other values except fluid servicess ie, hardcode
                                                    if (item.Rules[j].RuleDetails.Any(a => a.AttributeID == (int)CommonShared.Attributes.FluidServices && a.AttributeValueID == SpecOpt.ValueId))
                                                    {
                                                        item.Rules[j].IsPass = false;
                                                    } //end if
                                                }//end if of IsPass
                                            }//end inner for loop
                                        }//end if
                                    }
                                }//end if
                            }//end if of of IsEnabled
                        }//enfof outer foreach RuleSetHdr
                    }

                    //Evalue Product Threshold Rules
                    EvaluatePTRules();
                    //FI rule are getting validated prior to pressure temperature hence this step is required. It shouldnt get overwritten by pressure temp
                    EvaluateInterpolationRules();

                    //If solution is selected one we have to refresh the rules for all Attributes
                    //When Solution is refreshed on start-up, all the attributes are refreshed once
                    if (lSpecSet[(CommonShared.Attributes)CommonShared.GetFluidStateID()] != null && CommonShared.FluidState_Rule != CommonShared.FluidState_AL)
                    {
                        // Same pattern as the fluid services block, for the fluid state attribute,
                        // and skipped when FluidState_Rule equals FluidState_AL. Options other
                        // than FluidState_Rule are invalidated, and passing rules that name one of
                        // them are failed.
                        foreach (IRuleSetHdr item in arrRuleSetHdr)
                        {
                            if (item.IsEnabled)
                            {
                                //If attribute exist in current ruleset
                                if (item.AttributeIDs.Any(t => t.AttributeID == CommonShared.GetFluidStateID()))
                                {
                                    foreach (ISpecOption SpecOpt in lSpecSet[(CommonShared.Attributes)CommonShared.GetFluidStateID()].SpecOptionSet)
                                    {
                                        if (CommonShared.FluidState_Rule != SpecOpt.ValueId)
                                        {
                                            SpecOpt.isValid = false;
                                            for (int j = 0; j < item.Rules.Count(); j++)
                                            {
                                                //get the pass rules
                                                if (item.Rules[j].IsPass)
                                                {
                                                    //Need to mark the rule fail where -> attributeid = fluid state and valueid = all other values except the fluid state rule
                                                    if (item.Rules[j].RuleDetails.Any(a => a.AttributeID == CommonShared.GetFluidStateID() && a.AttributeValueID == SpecOpt.ValueId))
                                                    {
                                                        item.Rules[j].IsPass = false;
                                                    } //end if
                                                }//end if of IsPass
                                            }//end inner for loop
                                        }
                                    }
                                }//end if
                            }//end if of of IsEnabled
                        }//enfof outer foreach RuleSetHdr
                    }
                }      //End of Full Refresh

                //Overlap/Penalty rules addtion
                if (lSpecSet[CommonShared.Attributes.Cavitation] != null)
                {
                    // These three option blocks run on every call, not only on a full refresh.
                    // When the CommonShared flag is set, only the option with ValueId 29 stays
                    // valid; otherwise only the option with ValueId 30 does.
                    foreach (ISpecOption SpecOpt in lSpecSet[CommonShared.Attributes.Cavitation].SpecOptionSet)
                    {
                        if (CommonShared.IsCavitation)
                        {
                            if (SpecOpt.ValueId == 29) /* Normal */
                            {
                                SpecOpt.isValid = true;
                            }
                            else
                            {
                                SpecOpt.isValid = false;
                            }
                        }
                        else
                        {
                            if (SpecOpt.ValueId == 30) /* High */
                            {
                                SpecOpt.isValid = true;
                            }
                            else
                            {
                                SpecOpt.isValid = false;
                            }
                        }
                    }
                }

                if (lSpecSet[CommonShared.Attributes.Flashing] != null)
                {
                    foreach (ISpecOption SpecOpt in lSpecSet[CommonShared.Attributes.Flashing].SpecOptionSet)
                    {
                        if (CommonShared.IsFlashing)
                        {
                            if (SpecOpt.ValueId == 29) /* Normal */
                            {
                                SpecOpt.isValid = true;
                            }
                            else
                            {
                                SpecOpt.isValid = false;
                            }
                        }
                        else
                        {
                            if (SpecOpt.ValueId == 30) /* High */
                            {
                                SpecOpt.isValid = true;
                            }
                            else
                            {
                                SpecOpt.isValid = false;
                            }
                        }
                    }
                }
                

                if (lSpecSet[CommonShared.Attributes.HighNoise] != null)
                {
                    foreach (ISpecOption SpecOpt in lSpecSet[CommonShared.Attributes.HighNoise].SpecOptionSet)
                    {
                        if (CommonShared.IsHighNoise)
                        {
                            if (SpecOpt.ValueId == 29) /* Normal */
                            {
                                SpecOpt.isValid = true;
                            }
                            else
                            {
                                SpecOpt.isValid = false;
                            }
                        }
                        else
                        {
                            if (SpecOpt.ValueId == 30) /* High */
                            {
                                SpecOpt.isValid = true;
                            }
                            else
                            {
                                SpecOpt.isValid = false;
                            }
                        }
                    }
                }
                
                // Propagation runs to a fixed point. A pass repeats only if it flipped some option
                // or rule from valid to invalid, and nothing in the loop sets one back to valid,
                // so the number of passes is bounded by the number of flags.
                do
                {
                    loop2++;
                    RecheckRequired = false;
                    foreach (IRuleSetHdr item in arrRuleSetHdr)
                    {
                        if (item.IsEnabled)
                        {
                            // specIndex is the position of the attribute pair within AttributeIDs.
                            // The code reads RuleDetails[specIndex] as that attribute's value, so
                            // each rule's details must be in the same order as the header's
                            // attribute pairs.
                            specIndex = -1;
                            foreach (IProdAttrPair ProdAttrPair in item.AttributeIDs)
                            {
                                specIndex++;
                                AttributeValue = 0;
                                IsUIAttribute = false;
                                IsNonEditable = false;
                                IgnoreFromRule = false;
                                IsOtherValue = false;
                                oSpec = null;
                                // Looks for the spec matching this attribute pair. For Severe
                                // headers the alias may match either the spec's ProductId or its
                                // ParentProductId; other headers need an exact ProductId match.
                                // The first match wins.
                                for (int loop1 = 0; loop1 < SpecCount; loop1++)
                                {
                                    if (item.ProductLineId == (long)CommonShared.SelectionGuideType.Severe)
                                    {
                                        if (lSpecSet[loop1].AttribId == ProdAttrPair.AttributeID && (lSpecSet[loop1].ProductId == ProdAttrPair.ProductAlias || lSpecSet[loop1].ParentProductId == ProdAttrPair.ProductAlias))
                                        {
                                            oSpec = lSpecSet[loop1];
                                            break;
                                        }
                                    }
                                    else if (lSpecSet[loop1].AttribId == ProdAttrPair.AttributeID && lSpecSet[loop1].ProductId == ProdAttrPair.ProductAlias)
                                    {
                                        oSpec = lSpecSet[loop1];
                                        break;
                                    }
                                }
                                if (oSpec != null)
                                {
                                    AttributeValue = oSpec.ValueId;
                                    IsUIAttribute = oSpec.IsUIAttribute;
                                    IsNonEditable = oSpec.IsNonEditable;
                                    IgnoreFromRule = oSpec.IgnoreFromRule;
                                    IsOtherValue = oSpec.IsOtherValue;
                                }
                                // Attributes with no usable user selection: no spec, value 0, the
                                // Other value, not a UI attribute, non-editable or ignored by
                                // rules. Their allowed values are whatever the passing rules still
                                // allow in this column. When oSpec is null, AttributeValue stays 0
                                // and this branch is always taken, so the code below only runs
                                // with a spec.
                                if (AttributeValue == 0 || IsOtherValue || !IsUIAttribute || IsNonEditable || IgnoreFromRule)
                                {
                                    ValidValues.Clear();
                                    for (int loop1 = 0; loop1 < item.RulescCnt; loop1++)
                                    {
                                        if (item.Rules[loop1].IsPass)
                                        {
                                            // For example, if only rules with values 3 and 5 in
                                            // this column still pass, ValidValues becomes {3, 5},
                                            // and the call below invalidates every other nonzero,
                                            // non-Other option of the spec.
                                            ValidValues.Add(item.Rules[loop1].RuleDetails[specIndex].AttributeValueID);
                                        }
                                    }
                                    ValidateSpecOptionsANDEvaluateOtherRules(item, ProdAttrPair, oSpec);
                                    continue;
                                }

                                // Invalidate the Spec Options first
                                if (oSpec != null)
                                {
                                    // A selected value excludes every other option of the spec,
                                    // except 0 and CommonShared.OtherValue. Each change forces
                                    // another pass.
                                    foreach (ISpecOption supsm in oSpec.SpecOptionSet)
                                    {
                                        if (supsm.isValid && supsm.ValueId != 0 && supsm.ValueId != AttributeValue && supsm.ValueId != CommonShared.OtherValue /* for applications,seclection and acessories, it should not be invalidated*/)
                                        {
                                            supsm.isValid = false;
                                            RecheckRequired = true;
                                        }
                                    }
                                }
                                // Mark all the rules invalid which are invalid because of the spec selection intend or invalidation
                                for (int loop1 = 0; loop1 < item.RulescCnt; loop1++)
                                {
                                    // Any passing rule that disagrees with the selected value in
                                    // this column fails. For example, with selected value 4, a
                                    // rule whose detail here is 6 fails and the loop is set to
                                    // repeat.
                                    if (item.Rules[loop1].IsPass)
                                    {
                                        if (item.Rules[loop1].RuleDetails[specIndex].AttributeValueID != AttributeValue)
                                        {
                                            item.Rules[loop1].IsPass = false;
                                            RecheckRequired = true;
                                        }
                                    }
                                }
                                // Validate the Spec Options corresponding to valid rules
                                ValidValues.Clear();
                                // Collects the values still allowed by passing rules, to check
                                // whether the selection itself survives.
                                for (int loop1 = 0; loop1 < item.RulescCnt; loop1++)
                                {
                                    if (item.Rules[loop1].IsPass)
                                    {
                                        ValidValues.Add(item.Rules[loop1].RuleDetails[specIndex].AttributeValueID);
                                    }
                                }
                                // If no passing rule allows the selected value, that option alone
                                // is marked invalid. This change does not set RecheckRequired by
                                // itself.
                                if (!ValidValues.Contains(AttributeValue))
                                {
                                    foreach (ISpecOption SpecOpt in oSpec.SpecOptionSet)
                                    {
                                        if (SpecOpt.ValueId == AttributeValue)
                                        {
                                            SpecOpt.isValid = false;
                                            break;
                                        }
                                    }
                                }
                                // Propagation then uses only the selected value, so other rule
                                // sets that reference this attribute fail any rule that names a
                                // different value.
                                ValidValues.Clear();
                                ValidValues.Add(AttributeValue);
                                ValidateSpecOptionsANDEvaluateOtherRules(item, ProdAttrPair, oSpec);
                            }
                        }
                    }
                }
                while (RecheckRequired);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        

        /// <summary>
        /// Carries ValidValues for one attribute into the other enabled headers. A passing rule
        /// fails when the first of its first AttCnt details that refers to this attribute (and, in
        /// the product-specific branch, to this alias) has a value outside ValidValues. Each
        /// failure sets RecheckRequired so the caller repeats its pass.
        /// </summary>
        private static void EvaluateOtherRules(IProdAttrPair pAttributeId, int pRuleSetId)
        {
            // DataTable.Select with a filter built from the alias. The product level is read only
            // when exactly one row matches; otherwise it stays 0, which meets the level test
            // below.
            DataRow[] drow = CommonShared.dtProductHierarchy.Select("ProductID=" + pAttributeId.ProductAlias);
            int prodLevel = 0;
            if (drow.Length == 1)
                prodLevel = Convert.ToInt32(drow[0]["ProductLevel"]);
            bool IsParentProductID = false;
            // The alias counts as a parent product when at least one hierarchy row names it as
            // ParentProductID.
            DataRow[] drow2 = CommonShared.dtProductHierarchy.Select("ParentProductID=" + Convert.ToInt32(pAttributeId.ProductAlias));

            if (drow2 != null && drow2.Length >= 1)
            {
                IsParentProductID = true;
            }
            else
                IsParentProductID = false;

            // A parent product at level 2 or lower (including an unknown level of 0) matches other
            // headers by attribute id alone, across all product aliases. Any other product also
            // has to match the alias exactly.
            if (prodLevel <= 2 && IsParentProductID != false) // for severe service check
            {
                // The header being evaluated is excluded by its RuleSetId, so a rule set is not
                // checked against its own allowed values here.
                foreach (var item in LineItemBL.arrRuleSetHdr.Where(rsh => rsh.AttributeIDs.Any(p => p.AttributeID == pAttributeId.AttributeID) && rsh.RuleSetId != pRuleSetId && rsh.IsEnabled)) // Changed for Severe Service Check
                {
                    var passRules = item.Rules.Where(r => r.IsPass);
                    foreach (var rule in passRules)
                    {
                        // Scans the first AttCnt details of the rule. After the first mismatch the
                        // rule fails and the rest of its details are skipped.
                        for (detailIndex = 0; detailIndex < item.AttCnt; detailIndex++)
                        {
                            if (rule.RuleDetails[detailIndex].AttributeID == pAttributeId.AttributeID && !ValidValues.Contains(rule.RuleDetails[detailIndex].AttributeValueID))
                            {
                                rule.IsPass = false;
                                RecheckRequired = true;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Same check as above, limited to headers and details whose ProductAlias equals
                // the pair's alias.
                foreach (var item in LineItemBL.arrRuleSetHdr.Where(rsh => rsh.AttributeIDs.Any(p => p.AttributeID == pAttributeId.AttributeID && p.ProductAlias == pAttributeId.ProductAlias) && rsh.RuleSetId != pRuleSetId && rsh.IsEnabled)) // Changed for Severe Service Check
                {
                    var passRules = item.Rules.Where(r => r.IsPass);
                    foreach (var rule in passRules)
                    {
                        for (detailIndex = 0; detailIndex < item.AttCnt; detailIndex++)
                        {
                            if (rule.RuleDetails[detailIndex].AttributeID == pAttributeId.AttributeID && rule.RuleDetails[detailIndex].ProductAlias==pAttributeId.ProductAlias && !ValidValues.Contains(rule.RuleDetails[detailIndex].AttributeValueID))
                            {
                                rule.IsPass = false;
                                RecheckRequired = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// NOTE:
        /// 1. Pressure temprature rule, refer Method CheckPTRule 
        /// It evaluate PT rule for Max temp, min temp,max pressure, min pressure, 
        /// design max temperature, design max pressure, design min temperature, design min pressure, 
        /// max DP, max P2, Max P1, ambient temperatures, set pressure and back pressure.
        /// It does not depend on interpolation rule.
        /// </summary>
        private static void EvaluatePTRules()
        {
            // Clears the shared inputs so that values from an earlier call are not used.
            InputValue = null;
            ThresholdRuleValue = null;
            RuleValue = 0;

            foreach (IRuleSetHdr RuleSetHdr in arrRuleSetHdr)
            {
                if (RuleSetHdr.IsEnabled)
                {
                    if (RuleSetHdr.HasPTRules)
                    {
                                // Thresholds are per rule set and apply to all of its PT details.
                                ThresholdTemperature = RuleSetHdr.TemperatureThreshold;
                                ThresholdPressure = RuleSetHdr.PressureThreshold;
                                foreach (IRule r in RuleSetHdr.Rules)
                                {
                                    if (r.HasPTRule)
                                    {
                                        foreach (IPTRuleDtl dtl in r.PTRuleDetails)
                                        {
                                            // Each detail sets its own limit and clears the
                                            // widened limit. The switch then picks the input for
                                            // the detail's attribute id and widens the limit by
                                            // the threshold: it adds for max-side attributes and
                                            // subtracts for min-side ones.
                                            RuleValue = Convert.ToDouble(dtl.Value);
                                            ThresholdRuleValue = null;
                                            switch ((PTAttributes)dtl.AttributeId)
                                            {
                                                case PTAttributes.MaxTemp:
                                                    {
                                                        InputValue = MaxTemp;
                                                        // For example, a MaxTemp limit of 200 with a
                                                        // temperature threshold of 10 gives a widened limit
                                                        // of 210. A null threshold is not equal to 0, and
                                                        // converting it gives 0, so the widened limit equals
                                                        // the rule value and the fallback check repeats the
                                                        // plain test.
                                                        ThresholdRuleValue = ThresholdTemperature != 0 ? RuleValue + Convert.ToDouble(ThresholdTemperature) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.MinTemp:
                                                    {
                                                        InputValue = MinTemp;
                                                        ThresholdRuleValue = ThresholdTemperature != 0 ? RuleValue - Convert.ToDouble(ThresholdTemperature) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.MaxPressure:
                                                    {
                                                        InputValue = MaxPress;
                                                        ThresholdRuleValue = ThresholdPressure != 0 ? RuleValue + Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.MinPressure:
                                                    {
                                                        InputValue = MinPress;
                                                        ThresholdRuleValue = ThresholdPressure != 0 ? RuleValue - Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.DesignMaxTemp:
                                                    {
                                                        // Rule sets flagged to use outlet design data test
                                                        // the outlet maximum design temperature instead of
                                                        // the inlet one. The same applies to design max
                                                        // pressure below.
                                                        if (RuleSetHdr.UseOutletDesignTempPress)
                                                        {
                                                            InputValue = OutletDesignMaxTemp;
                                                        }
                                                        else 
                                                        {
                                                            InputValue = DesignMaxTemp;
                                                        }
                                                        
                                                        ThresholdRuleValue = ThresholdTemperature != 0 ? RuleValue + Convert.ToDouble(ThresholdTemperature) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.DesignMinTemp:
                                                    {
                                                        InputValue = DesignMinTemp;
                                                        ThresholdRuleValue = ThresholdTemperature != 0 ? RuleValue - Convert.ToDouble(ThresholdTemperature) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.DesignMaxPressure:
                                                    {
                                                        if (RuleSetHdr.UseOutletDesignTempPress)
                                                        {
                                                            InputValue = OutletDesignMaxPress;
                                                        }
                                                        else
                                                        {
                                                            InputValue = DesignMaxPress;
                                                        }

                                                        ThresholdRuleValue = ThresholdPressure != 0 ? RuleValue + Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.DesignMinPressure:
                                                    {
                                                        InputValue = DesignMinPress;
                                                        ThresholdRuleValue = ThresholdPressure != 0 ? RuleValue - Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.MaxDP:
                                                    {
                                                        InputValue = MaxDP;
                                                        ThresholdRuleValue = ThresholdPressure != 0 ? RuleValue + Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }

                                                case PTAttributes.MaxP1:
                                                    {
                                                        InputValue = MaxP1;
                                                        ThresholdRuleValue = ThresholdPressure != 0 ? RuleValue + Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.MaxP2:
                                                    {
                                                        InputValue = MaxP2;
                                                        ThresholdRuleValue = ThresholdPressure != 0 ? RuleValue + Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.MaxAmbientTemp:
                                                    {
                                                        InputValue = MaxAmbient;
                                                        ThresholdRuleValue = ThresholdTemperature != 0 ? RuleValue + Convert.ToDouble(ThresholdTemperature) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.MinAmbientTemp:
                                                    {
                                                        InputValue = MinAmbient;
                                                        ThresholdRuleValue = ThresholdTemperature != 0 ? RuleValue - Convert.ToDouble(ThresholdTemperature) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.SetPressure :
                                                    {
                                                        InputValue = SRV_SetPressure;
                                                        ThresholdRuleValue = ThresholdPressure !=0 ? RuleValue + Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                case PTAttributes.BackPressure:
                                                    {
                                                        InputValue = SRV_TotalBackPressure;
                                                        ThresholdRuleValue = ThresholdPressure != 0 ? RuleValue + Convert.ToDouble(ThresholdPressure) : ThresholdRuleValue;
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        // An attribute id outside this switch leaves
                                                        // InputValue null, and the check below skips the
                                                        // detail.
                                                        InputValue = null;
                                                        ThresholdRuleValue = null;
                                                        break;
                                                    }
                                            }
                                            if (InputValue != null)
                                            {

                                                // The first failing detail fails the whole rule
                                                // through MarkRuleFail, and break skips the rule's
                                                // remaining details.
                                                if (!CheckPTRule((Operators)dtl.OperatorId, RuleValue, InputValue,ThresholdRuleValue))
                                                {
                                                    MarkRuleFail(RuleSetHdr, Convert.ToInt32(r.RuleID));
                                                    break;
                                                }

                                            }
                                        }
                                    }
                                }
                     }
                  }
              }
           }
        /// <summary>
        /// Fails rules whose interpolation table rejects the current conditions, in enabled headers
        /// that have interpolation rules. This method only clears IsPass and never sets it back to
        /// true, so it cannot undo a failure made by EvaluatePTRules.
        /// </summary>
        private static void EvaluateInterpolationRules()
        {
            foreach (IRuleSetHdr RuleSetHdr in arrRuleSetHdr)
            {
                if (RuleSetHdr.IsEnabled)
                {
                    if (RuleSetHdr.HasInterpolationRules)
                    {
                                for (int iLoop = 0; iLoop < RuleSetHdr.RulescCnt; iLoop++)
                                {
                                    // Skip interpolation rules if input of any attribute is Other
                                    if (!RuleSetHdr.Rules[iLoop].RuleDetails.Any(rd => rd.AttributeValueID == CommonShared.OtherValue))
                                    {
                                        // Only rules that have interpolation details are checked.
                                        // The other rules keep their current IsPass.
                                        if (RuleSetHdr.Rules[iLoop].HasInterpolationRule && RuleSetHdr.Rules[iLoop].InterpolationRulesCount > 0)
                                        {
                                            if (CheckInterpolationRule(RuleSetHdr.Rules[iLoop].InterpolationRuleDetails,RuleSetHdr.UseOutletDesignTempPress) == false)
                                            {
                                                RuleSetHdr.Rules[iLoop].IsPass = false;
                                            }
                                        }
                                    }
                                }
                    }
                }
            }
        }
        /// <summary>
        /// Maps a PT attribute id to the matching process value. Ids without a case, including both
        /// ambient temperatures, return 0.
        /// </summary>
        private static double SetAttributeValue(int AttributeID)
        {
            double a_value=0;
            switch ((PTAttributes)AttributeID)
            {
                case PTAttributes.MaxTemp:
                    {
                        a_value = MaxTemp; break;
                    }
                case PTAttributes.MinTemp:
                    {
                        a_value = MinTemp; break;
                    }
                case PTAttributes.MaxPressure:
                    {
                        a_value = MaxPress; break;
                    }
                case PTAttributes.MinPressure:
                    {
                        a_value = MinPress; break;
                    }
                case PTAttributes.DesignMaxTemp:
                    {
                        a_value = DesignMaxTemp; break;
                    }
                case PTAttributes.DesignMaxPressure:
                    {
                        a_value = DesignMaxPress; break;
                    }
                case PTAttributes.DesignMinTemp:
                    {
                        a_value = DesignMinTemp; break;
                    }
                case PTAttributes.DesignMinPressure:
                    {
                        a_value = DesignMinPress; break;
                    }                
                case PTAttributes.MaxDP:
                    {
                        a_value = MaxDP; break;
                    }
                case PTAttributes.MaxP1:
                    {
                        a_value = MaxP1;  break;
                    }
                case PTAttributes.MaxP2:
                    {
                        a_value = MaxP2; break;
                    }
                case PTAttributes.SetPressure:
                    {
                        a_value = SRV_SetPressure; break;
                    }
                case PTAttributes.BackPressure:
                    {
                        a_value = SRV_TotalBackPressure; break;
                    }
            }
            return a_value;
        }
        /// <summary>
        /// Returns true only when the input second-attribute value is at or below the value
        /// interpolated from the table at the input first-attribute value. An input outside the
        /// table's range, a failed lookup or any exception returns false.
        /// </summary>
        private static bool CheckInterpolationRule(IInterpolationRuleDtl[] InterpolationRuleDetails, bool UseOutletDesginTempPress)
        {
            dbl_InputTemperatureValue = 0;
            dbl_InputPressureValue = 0;
            dblLB_TemperatureValue = 0;
            dblLB_PressureValue = 0;
            dblUB_TemperaturValue = 0;
            dblUB_PressureValue = 0;
            dbl_InterpolatePressureValue = 0;

            IsCheckRequired = true;
            IsRuleValid = false;
            try
            {
                // With outlet design data the inputs are the outlet max temperature and pressure,
                // whatever attribute ids the details carry. Otherwise both ids come from the first
                // detail, on the assumption that all details of a rule share them.
                if(UseOutletDesginTempPress)
                {
                    dbl_InputTemperatureValue = OutletDesignMaxTemp;
                    dbl_InputPressureValue = OutletDesignMaxPress;
                }
                else
                {
                    Attribute1ID = (from _x in InterpolationRuleDetails select _x.Attribute1ID).FirstOrDefault();
                    Attribute2ID = (from _x in InterpolationRuleDetails select _x.Attribute2ID).FirstOrDefault();
                    dbl_InputTemperatureValue = SetAttributeValue(Attribute1ID);
                    dbl_InputPressureValue = SetAttributeValue(Attribute2ID);
                }

                // The lower bound is the row with the largest first-attribute value not above the
                // input; among equal values the highest SrNo wins. The upper bound below is the
                // row with the smallest value not below the input; among ties the lowest SrNo
                // wins.
                IInterpolationRuleDtl LowerBound = (from _x in InterpolationRuleDetails
                                                    where _x.Attribute1Value <= dbl_InputTemperatureValue
                                                    orderby _x.Attribute1Value descending, _x.SrNo descending
                                                    select _x).FirstOrDefault();

                IInterpolationRuleDtl UpperBound = (from _x in InterpolationRuleDetails
                                                    where _x.Attribute1Value >= dbl_InputTemperatureValue
                                                    orderby _x.Attribute1Value, _x.SrNo
                                                    select _x).FirstOrDefault();
                // A missing bound means the input lies outside the table's range, for example 250
                // against rows at 100 and 200, and the rule then fails.
                if (LowerBound != null)
                {
                    dblLB_TemperatureValue = Convert.ToDouble(LowerBound.Attribute1Value);
                    dblLB_PressureValue = Convert.ToDouble(LowerBound.Attribute2Value);
                }
                else
                {
                    IsCheckRequired = false;
                }
                if (UpperBound != null)
                {
                    dblUB_TemperaturValue = Convert.ToDouble(UpperBound.Attribute1Value);
                    dblUB_PressureValue = Convert.ToDouble(UpperBound.Attribute2Value);
                }
                else
                {
                    IsCheckRequired = false;
                }
                if (IsCheckRequired == true)
                {
                    // For example, rows (100, 50) and (200, 30) with input temperature 150
                    // interpolate to 50 + (30 - 50) / 100 * 50 = 40, so an input pressure of 45
                    // fails and 38 passes.
                    dbl_InterpolatePressureValue = Interpolate(dbl_InputTemperatureValue, dblLB_TemperatureValue, dblUB_TemperaturValue, dblLB_PressureValue, dblUB_PressureValue);
                    if (dbl_InputPressureValue <= dbl_InterpolatePressureValue)
                    {
                        IsRuleValid = true;
                    }
                    else
                    {
                        IsRuleValid = false;
                    }
                }
                else
                {
                    IsRuleValid = false;
                }
            }
            catch (Exception)
            {
                // Any exception during lookup or conversion counts as a failed rule rather than
                // reaching the caller.
                IsRuleValid = false;
            }
            return IsRuleValid;
        }
        /// <summary>
        /// Fails the first rule in the header with the given RuleID, searching only the first
        /// RulescCnt rules. An id that matches no rule changes nothing.
        /// </summary>
        private static void MarkRuleFail(IRuleSetHdr oRuleSetHdr, int RuleID)
        {
            for (int iLoop = 0; iLoop < oRuleSetHdr.RulescCnt; iLoop++)
            {
                if (oRuleSetHdr.Rules[iLoop].RuleID == RuleID)
                {
                    oRuleSetHdr.Rules[iLoop].IsPass = false;
                    return;
                }
            }
        }
       
        private static bool CheckPTRule(Operators Oper, double RuleValue,double? InputValue,double? ThresholdRuleValue)
        {
            // A detail passes unless the input breaks the plain limit and also breaks the
            // threshold-widened limit when one exists. A null InputValue fails only an EQ test.
            bool ret = true;
            if (
                  ((Oper == Operators.GTEQ) && ((InputValue < RuleValue) && (InputValue != null))) ||
                  ((Oper == Operators.LTEQ) && ((InputValue > RuleValue) && (InputValue != null))) ||
                  ((Oper == Operators.GT) && ((InputValue <= RuleValue) && (InputValue != null))) ||
                  ((Oper == Operators.LT) && ((InputValue >= RuleValue) && (InputValue != null))) ||
                  ((Oper == Operators.EQ) && ((InputValue != RuleValue) || (InputValue == null)))
                 )
            {
                //Rule failed, so now "next operator" (=>) is checked
                //Check if inputvalue (e.g temp or pressure) is lesser or greater than thresholdvalue 
                if (ThresholdRuleValue != null)
                {
                    // Second test against the widened limit. For example, GTEQ with limit 100, a
                    // threshold of 10 (widened limit 90) and input 95 breaks 100 but not 90, so
                    // the detail passes; input 85 breaks both and fails.
                    if (
                                    ((Oper == Operators.GTEQ) && ((InputValue < ThresholdRuleValue) && (InputValue != null && ThresholdRuleValue != null))) ||
                                    ((Oper == Operators.LTEQ) && ((InputValue > ThresholdRuleValue) && (InputValue != null && ThresholdRuleValue != null))) ||
                                    ((Oper == Operators.GT) && ((InputValue <= ThresholdRuleValue) && (InputValue != null && ThresholdRuleValue != null))) ||
                                    ((Oper == Operators.LT) && ((InputValue >= ThresholdRuleValue) && (InputValue != null && ThresholdRuleValue != null))) ||
                                    ((Oper == Operators.EQ) && ((InputValue != ThresholdRuleValue) || (InputValue == null && ThresholdRuleValue == null)))
                         )
                    {
                        // The input is beyond both the rule limit and the threshold band.
                        ret = false;
                    }
                }
                else
                    ret = false;
            }
            // With no widened limit, any failure of the first test is final.
            return ret;
        }
        private static void SetSpecoptionInvalid(ISpecOption pSpecOption, IRuleSetHdr pRuleSetHdr, int pRuleID)
        {
        }
        
        /// <summary>
        /// Method to do Selection At Rule Hdr Level.
        /// If selection at Rule Hdr Level is false then call 'EvaluateOtherRules' method
        /// If selection at Rule Hdr Level is true then validate options and call 'EvaluateOtherRules' method
        /// </summary>
        private static void ValidateSpecOptionsANDEvaluateOtherRules(IRuleSetHdr pRuleSetHdr, IProdAttrPair ProdAttrPair, ISpec Spec)
        {
            // Invalidates every option not in ValidValues, except 0 and CommonShared.OtherValue.
            // It then always propagates to the other rule sets, even when Spec is null.
            if (Spec != null)
            {
                foreach (var SpecOpt in Spec.SpecOptionSet)
                {
                    //E.g: Invalidate options optionA, optionB etc and rule IsInvalid remains false as all rule ids dont have these options
                    //Both rule1 and rule2 have option A, thus rule1 & rule2 will be mark valid but optionA is still invalid as not matched in rule3 and rule4
                    //But as IsInvalid for rule1 & rule2 is already false so OptionA will be marked valid, thus invalidate set of 3 rule wont do any thing here
                    //Therefore marking the rule invalid above and then invalidating the corresponding optionset
                    if (!ValidValues.Contains(SpecOpt.ValueId) && SpecOpt.isValid && SpecOpt.ValueId != 0 && SpecOpt.ValueId != CommonShared.OtherValue)
                    {
                        // A change forces another propagation pass. The reason text appends an
                        // entry of the form "messageId:RuleSetId:0,". For example, rule set 12
                        // adds the RuleSet message id followed by ":12:0,". Entries build up
                        // across passes until a full refresh clears them.
                        SpecOpt.isValid = false;
                        RecheckRequired = true;
                        // Severe rule sets report the RuleSet message id; all others report the
                        // ProductRule message id.
                        if (pRuleSetHdr.ProductLineId == (long)CommonShared.SelectionGuideType.Severe)
                            SpecOpt.InvalidReasonDetails += Convert.ToString((int)CommonShared.ErrorMessageIDs.RuleSet) + ":" + pRuleSetHdr.RuleSetId + ":" + 0 + ",";
                        else
                            SpecOpt.InvalidReasonDetails += Convert.ToString((int)CommonShared.ErrorMessageIDs.ProductRule) + ":" + pRuleSetHdr.RuleSetId + ":" + 0 + ",";
                    }
                }
            }

            // Runs even when no option changed, so rules in other headers that no longer match
            // ValidValues are failed.
            EvaluateOtherRules(ProdAttrPair, pRuleSetHdr.RuleSetId);
        }
        /// <summary>
        /// Linear interpolation of the dependent value at dbl_IV between the lower point (dbl_IVLB,
        /// dbl_DVLB) and the upper point (dbl_IVUB, dbl_DVUB).
        /// </summary>
        private static double Interpolate(double dbl_IV, double dbl_IVLB, double dbl_IVUB, double dbl_DVLB, double dbl_DVUB)
        {
            double Dbl_IPV = 0; // Interpolated Pressure Value
            // Equal bounds arise when the input falls exactly on a table row, and this branch
            // avoids dividing by zero. The upper point's value is returned. When several rows
            // share that first-attribute value, that is the row with the lowest SrNo.
            if ((dbl_IVUB - dbl_IVLB) == 0)
            {
                 Dbl_IPV = dbl_DVUB;
            }
            else
            {
                Dbl_IPV = dbl_DVLB + (dbl_DVUB - dbl_DVLB) / (dbl_IVUB - dbl_IVLB) * (dbl_IV - dbl_IVLB);
            }
            return Dbl_IPV;
        }
    } //class end
} // namespace end
