/*
 * Pairs a ProductAlias with an AttributeID; implementers must also supply non-generic IEnumerable
 * enumeration.
 */
using System.Collections;
using System.Collections.Generic;

namespace Shared
{
    public interface IProdAttrPair : IEnumerable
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
    }
}
