/*
 * Declares a list of ISpec that also offers a read-only lookup by the Attributes enum. It links
 * back to its ILineItemBL and carries a configuration DataTable, a DataView and two flags.
 */
using System.Collections.Generic;
using static Shared.CommonShared;
using System.Data;

namespace Shared
{
    public interface ISpecSet : IList<ISpec>
    {
        ILineItemBL ILineItemBL { get; set; }
        ISpec this[Attributes AttId]
        {
            get;
            
        }
        bool AllowConfigurationTableRebuild { get; set; }
        DataTable dtConfiguration { get; set; }
        DataView dvConfiguration { get; set; }
        bool IsConflictManagement { get; set; }
    }
}
