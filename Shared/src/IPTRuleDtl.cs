/*
 * Declares one PT rule line that ties RuleId and AttributeId to an OperatorId and a double Value;
 * the operator IDs are not defined here.
 */
namespace Shared
{
    #region PTRuleDtl Interface

    public interface IPTRuleDtl
    {
        int RuleId 
        {
            get;
            set;
        }

        int AttributeId
        {
            get;
            set;
        }

        int OperatorId 
        {
            get;
            set;
        }
       
        double Value
        {
            get;
            set;
        }
    }
    #endregion
}
