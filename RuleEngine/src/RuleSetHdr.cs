/*
 * Header for a rule set. It identifies the set by RuleSetId and ProductLineId and gives it a name.
 * It holds the set's attribute pairs and rules, along with several flags and decimal temperature
 * and pressure thresholds. AttCnt and RulescCnt are stored independently of the AttributeIDs and
 * Rules arrays, and nothing here keeps them equal to the array lengths. Clear walks the rules and
 * clears each one; for Rule instances, that resets IsPass to true.
 */
using Shared;

namespace RuleEngine
{
    public class RuleSetHdr : IRuleSetHdr
    {
        int _ProductLineId;
        int _RuleSetId;
        int _AttCnt;
        int _RulescCnt;
        IProdAttrPair[] _AttributeIDs;
        IRule[] _Rules;
        bool _HasPTRules;
        bool _HasInterpolationRules;
        bool _UseOutletDesignTempPress;
        string _RuleSetName;
        /// <summary>
        /// Explicitly false, so a newly built header is disabled until IsEnabled is set.
        /// </summary>
        bool _IsEnabled = false;
        /// <summary>
        /// Stored as decimal, unlike the double values in the detail classes; C# has no implicit
        /// conversion between the two types.
        /// </summary>
        decimal _TemperatureThreshold;
        decimal _PressureThreshold;

        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set { _IsEnabled = value;}
        }
        public int ProductLineId
        {
            get { return _ProductLineId; }
            set { _ProductLineId = value; }
        }

        public int RuleSetId
        {
            get { return _RuleSetId; }
            set { _RuleSetId = value; }
        }

        public int AttCnt
        {
            get { return _AttCnt; }
            set { _AttCnt = value; }
        }

        public int RulescCnt
        {
            get { return _RulescCnt; }
            set { _RulescCnt = value; }
        }

        public IProdAttrPair[] AttributeIDs
        {
            get { return _AttributeIDs; }
            set { _AttributeIDs = value; }
        }

        public IRule[] Rules
        {
            get { return _Rules; }
            set { _Rules = value; }
        }

        public bool HasPTRules
        {
            get { return _HasPTRules; }
            set { _HasPTRules = value; }
        }

        public bool HasInterpolationRules
        {
            get { return _HasInterpolationRules; }
            set { _HasInterpolationRules = value; }
        }

        public bool UseOutletDesignTempPress
        {
            get { return _UseOutletDesignTempPress; }
            set { _UseOutletDesignTempPress = value; }
        }

        public string RuleSetName
        {
            get { return _RuleSetName; }
            set { _RuleSetName = value; }
        }

        public decimal TemperatureThreshold
        {
            get { return _TemperatureThreshold; }
            set { _TemperatureThreshold = value; }
        }

        public decimal PressureThreshold
        {
            get { return _PressureThreshold; }
            set { _PressureThreshold = value; }
        }

        /// <summary>
        /// Returns only the id, for example "42"; the name, thresholds and rules do not appear.
        /// </summary>
        public override string ToString()
        {
            return RuleSetId.ToString();
        }

        public void Clear()
        {

            // A header whose Rules array was never assigned is skipped. A null entry inside the
            // array would throw NullReferenceException at the Clear call.
            if (this.Rules != null)
            {
                for (int i = 0; i < this.Rules.Length; i++) 
                {
                    this.Rules[i].Clear();
                }
            }
        }
    }
}
