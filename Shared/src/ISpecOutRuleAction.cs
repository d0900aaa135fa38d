/*
 * Declares one spec-out rule action: a ProductAlias, AttributeID and ValueID, plus a RuleTypeID.
 */
namespace Shared
{
    public interface ISpecOutRuleAction
    {
        int ProductAlias
        {
            get;
            set;
        }

        int AttributeID
        {
            get;
            set;
        }

        int ValueID
        {
            get;
            set;
        }

        int RuleTypeID
        {
            get;
            set;
        }

    }
}
