/*
 * Describes a model-code set for one product: its ID, name, description and ModelPrefix, plus the
 * array of attribute code details that sit beneath it.
 */
namespace Shared
{
    #region ModelCodeHdr Interface
    
       
    public interface IModelCodeHdr
    {
        int ModelCodeSetId
        {
            get;
            set;
        }

        int ProductId
        {
            get;
            set;
        }

        string ModelCodeSetName
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        string ModelPrefix
        {
            get;
            set;
        }

        IModelAttributeCodeDtl[] ArrModelAttributeCodeDtl
        {
            get;
            set;
        }

    }
    #endregion

}
