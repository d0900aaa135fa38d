/*
 * Represents one rule of a rule set: an ordinary detail array, optional interpolation and PT
 * detail arrays, and a pass/fail result in IsPass. Each detail array has its own count and
 * presence flag. These counts and flags are stored values in their own right: the setters here
 * neither derive them from the arrays nor check them against array lengths. Clear resets only the
 * result and leaves all detail data and counts in place.
 */
using System;
using System.Linq;
using System.Text;
using Shared;

namespace RuleEngine
{
    public class Rule : IRule
    {
        int _RuleID;
        IRuleDtl[] _RuleDetails;
        bool _IsPass;
        int _RuleDtlCnt;
        int _ProductAlias;
        IInterpolationRuleDtl[] _InterpolationRuleDetails;
        int _InterpolationRulesCount;
        bool _HasInterpolationRule;
        IPTRuleDtl[] _PTRuleDetails;
        int _PTRulesCount;
        bool _HasPTRule;
        public bool HasPTRule
        {
            get { return _HasPTRule; }
            set { _HasPTRule = value; }
        }
        public int PTRulesCount
        {
            get { return _PTRulesCount; }
            set { _PTRulesCount = value; }
        }
        public IPTRuleDtl[] PTRuleDetails
        {
            get { return _PTRuleDetails; }
            set { _PTRuleDetails = value; }
        }

        public bool HasInterpolationRule
        {
            get { return _HasInterpolationRule; }
            set { _HasInterpolationRule = value; }
        }

        public int InterpolationRulesCount
        {
            get { return _InterpolationRulesCount; }
            set { _InterpolationRulesCount = value; }
        }

        public IInterpolationRuleDtl[] InterpolationRuleDetails
        {
            get { return _InterpolationRuleDetails; }
            set { _InterpolationRuleDetails = value; }
        }

        public int RuleID
        {
            get { return _RuleID; }
            set { _RuleID = value; }
        }

        public IRuleDtl[] RuleDetails
        {
            get { return _RuleDetails; }
            set { _RuleDetails = value; }
        }

        public bool IsPass
        {
            get { return _IsPass; }
            set { _IsPass = value; }
        }

        public int RuleDtlCnt
        {
            get { return _RuleDtlCnt; }
            set { _RuleDtlCnt = value; }
        }

        public int ProductAlias
        {
            get { return _ProductAlias; }
            set { _ProductAlias = value; }
        }

        /// <summary>
        /// Builds "IsPass;" followed by every detail as raw AttributeID-AttributeValueID pairs,
        /// then lists the same details again with their ids resolved through
        /// CommonShared.GetString. For example, IsPass true and one detail 3/9 give "True;3-9;"
        /// followed by GetString(3) + "-" + GetString(9) + ";". RuleDetails must be assigned,
        /// because Enumerable.Count() on a null array throws ArgumentNullException.
        /// </summary>
        public override string ToString()
        {
            string sRetVal = "";
            int i, j;
            for (i = 0; i < RuleDetails.Count(); i++)
				{
					sRetVal+= RuleDetails[i].AttributeID.ToString()+ "-" + RuleDetails[i].AttributeValueID.ToString()+ ";";
				}
            for (j = 0; j < RuleDetails.Count(); j++)
				{
					sRetVal+= Shared.CommonShared.GetString(RuleDetails[j].AttributeID) + "-" + Shared.CommonShared.GetString(RuleDetails[j].AttributeValueID) + ";";
				}

            return IsPass.ToString() + ";" +  sRetVal;
        }

        public void Clear()
        {
            // Resets to true rather than false, so a cleared rule reads as passing until something
            // sets IsPass otherwise.
            this.IsPass = true;
        }
    }
}
