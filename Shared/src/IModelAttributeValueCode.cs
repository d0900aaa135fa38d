/*
 * Maps one attribute value ID within an IProdAttrPair to its Code string and a flag saying whether
 * a separator is required.
 */
namespace Shared
{
    public interface IModelAttributeValueCode
    {
        IProdAttrPair IProdAttrPair
        {
            get;
            set;
        }

        int ValueId
        {
            get;
            set;
        }

        string Code
        {
            get;
            set;
        }

        bool IsSeperatorRequired
        {
            get;
            set;
        }
    }
}
