/*
 * Declares a standalone class, not derived from BaseDL, holding only an empty constructor.
 */
using static Shared.CommonShared;

using DL.Common;

namespace DL.CPQ
{
    public class SizingDL
    {
        public SizingDL()
        {
        }
    }
}
