/*
 * Grid column that gives data rows a MultiCheckListControlCell, while header, filter and other row
 * types keep the base cell type.
 */
using Telerik.WinControls.UI;

namespace AL.Common.DraviNo.CustomGridColumn.CustomListBoxColumn
{
    public class MultiCheckListControlColumn : GridViewDataColumn
    {
        public MultiCheckListControlColumn(string fieldName)
            : base(fieldName)
        {
        }


        public override System.Type GetCellType(GridViewRowInfo row)
        {
            if (row is GridViewDataRowInfo)
            {
                // Data rows are the only rows that get the checklist cell.
                return typeof(MultiCheckListControlCell);
            }

            return base.GetCellType(row);
        }
        
    }
}
