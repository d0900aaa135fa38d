/*
 * Declares one rule detail that names an AttributeID, an AttributeValueID and the ProductAlias
 * they belong to.
 */
namespace Shared
{
    #region RuleDtl Interface

    public interface IRuleDtl
    {
        int AttributeID 
        {
            get;
            set;
        }
        int AttributeValueID 
        {
            get;
            set;
        }
        int ProductAlias
        {
            get;
            set;
        }
    }
    #endregion
}
