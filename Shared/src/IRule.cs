/*
 * Describes one rule: its ID, product alias and pass flag, plus three detail arrays. Each array
 * has its own count, and the interpolation and PT arrays also have a Has flag.
 */
namespace Shared
{
    public interface IRule
    {
        #region Properties

        int RuleID
        {
            get;
            set;
        }

        IRuleDtl[] RuleDetails
        {
            get;
            set;
        }

        bool IsPass
        {
            get;
            set;
        }

        /// <summary>
        /// RuleDtlCnt, InterpolationRulesCount and PTRulesCount can be set independently of their
        /// arrays, so nothing here keeps a count equal to its array's length.
        /// </summary>
        int RuleDtlCnt
        {
            get;
            set;
        }

        int ProductAlias
        {
            get;
            set;
        }

        #endregion

        // Methods
        void Clear();
        string ToString();

        
        IInterpolationRuleDtl[] InterpolationRuleDetails
        {
            get;
            set;
        }

        int InterpolationRulesCount
        {
            get;
            set;
        }

        bool HasInterpolationRule
        {
            get;
            set;
        }
        IPTRuleDtl[] PTRuleDetails
        {
            get;
            set;
        }

        int PTRulesCount
        {
            get;
            set;
        }
        bool HasPTRule
        {
            get;
            set;
        }
    }

}
