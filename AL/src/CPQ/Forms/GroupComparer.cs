using System;
using System.Collections.Generic;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace AL.CPQ.Forms
{
    /// <summary>
    /// Orders the attribute groups of the spec set grid by their group id, so the groups keep the
    /// order in which the product defines them whatever their names are.
    /// </summary>
    public class GroupComparer : IComparer<Group<GridViewRowInfo>>
    {
        public int Compare(Group<GridViewRowInfo> x, Group<GridViewRowInfo> y)
        {
            return GroupKeyNumber(x).CompareTo(GroupKeyNumber(y));
        }

        /// <summary>
        /// The number a group is keyed by; a key that is no number sorts first.
        /// </summary>
        internal static int GroupKeyNumber(Group<GridViewRowInfo> group)
        {
            object key = group == null ? null : group.Key;
            object[] keys = key as object[];
            if (keys != null)
            {
                key = keys.Length > 0 ? keys[0] : null;
            }
            int number;
            return key != null && int.TryParse(Convert.ToString(key), out number) ? number : int.MinValue;
        }
    }

    /// <summary>
    /// Orders the component groups of the costing grid by component type (its product id), the
    /// order of the component type list.
    /// </summary>
    public class GroupComparerCosting : IComparer<Group<GridViewRowInfo>>
    {
        public int Compare(Group<GridViewRowInfo> x, Group<GridViewRowInfo> y)
        {
            return GroupComparer.GroupKeyNumber(x).CompareTo(GroupComparer.GroupKeyNumber(y));
        }
    }
}
