/*
 * Describes one spec-out rule for a product: its name, description, rule and condition text,
 * Sequence, enabled flag, four applicability flags and the array of actions it carries.
 */
namespace Shared
{
    public interface ISpecOutRuleSetHdr
    {
        int ProductID
        {
            get;
            set;
        }

        int RuleID
        {
            get;
            set;
        }

        string RuleName
        {
            get;
            set;
        }

        int RuleTypeID
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        string RuleText
        {
            get;
            set;
        }

        /// <summary>
        /// Sequence is a plain int; the interface does not order rules or actions by it and does
        /// not prevent duplicate values.
        /// </summary>
        int Sequence
        {
            get;
            set;
        }

        bool Pricing_Rules_Applicable
        {
            get;
            set;
        }

        bool Drawing_Rules_Applicable
        {
            get;
            set;
        }

        bool SparePart_Rules_Applicable
        {
            get;
            set;
        }

        bool Selection_Applicable
        {
            get;
            set;
        }

        bool IsEnabled
        {
            get;
            set;
        }


        /// <summary>
        /// RuleTypeID appears both here and on each ISpecOutRuleAction, and nothing declares that
        /// the two must match.
        /// </summary>
        ISpecOutRuleAction[] SpecOutRuleActions
        {
            get;
            set;
        }

        string RuleConditionText
        {
            get;
            set;
        }
    }
}
