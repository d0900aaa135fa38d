/*
 * Carries one condition of a PT rule: the rule and attribute it belongs to, an operator id, a
 * double Value and a condition number. All five properties read and write their backing fields
 * without checks, so a new instance reports 0 for everything until it is set.
 */
using Shared;

namespace RuleEngine
{
    public class PTRuleDtl : IPTRuleDtl
    {
        int _RuleId;
        int _AttributeId;
        int _OperatorId;
        double _Value;
        int _ConditionNo;

        public int RuleId
        {
            get { return _RuleId; }
            set { _RuleId = value; }
        }

        public int AttributeId
        {
            get { return _AttributeId; }
            set { _AttributeId = value; }
        }

        public int OperatorId
        {
            get { return _OperatorId; }
            set { _OperatorId = value; }
        }

        public double Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public int ConditionNo
        {
            get { return _ConditionNo; }
            set { _ConditionNo = value; }
        }
    }
}
