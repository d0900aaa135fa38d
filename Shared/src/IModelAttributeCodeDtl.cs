/*
 * Pairs one IProdAttrPair with the array of IModelAttributeValueCode entries declared for it.
 */
namespace Shared
{
    #region ModelAttributeCodeDtl Interface

    public interface IModelAttributeCodeDtl
    {
        IProdAttrPair IProdAttrPair
        {
            get;
            set;
        }
       
        IModelAttributeValueCode[] ArrModelAttributeValueCode
        {
              get;
              set;
        }
        
    }
    #endregion
}
