/*
 * Grid cell that hosts a CustomListElement bound to a list of ITPCellInfo ID/text pairs. Setting
 * the cell content ticks the items whose IDs appear in the cell value, and clears the cell text so
 * only the list is drawn. The cell is reused only for its own column.
 */
using System;
using Shared;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using System.ComponentModel;

namespace AL.Common.DraviNo.CustomGridColumn.CustomListBoxColumn
{
    public class MultiCheckListControlCell : GridDataCellElement
    {
        CustomListElement listElement = new CustomListElement();

        /// <summary>
        /// Binding source for the list; whatever it holds becomes the checkable items, and an empty
        /// list shows no items.
        /// </summary>
        BindingList<ITPCellInfo> ITPCellData = new BindingList<ITPCellInfo>();
        GridViewColumn GridViewColumn;
        public MultiCheckListControlCell(GridViewColumn column, GridRowElement row)
            : base(column, row)
        {
            GridViewColumn = column;
            this.ITPCellData = new BindingList<ITPCellInfo>();

            this.listElement.DataSource = this.ITPCellData;
            // The row is kept at least 20 pixels tall per entry, so 5 entries would need 100; a
            // taller row is left as it is.
            if (row.RowInfo.Height < (this.ITPCellData.Count * 20))
            {
                row.RowInfo.Height = this.ITPCellData.Count * 20;
            }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.Children.Add(listElement);
            // The text member is displayed and the ID member becomes each item's Value, which is
            // the string written to the cell.
            listElement.DisplayMember = "ITPCellTEXT";
            listElement.ValueMember = "ITPCellID";
            listElement.DataSource = ITPCellData;
        }

        protected override void SetContentCore(object value)
        {

            try
            {
                base.SetContentCore(value);




             
                    listElement.SetSelection();
                
                // Cleared after SetSelection so the raw value, such as "A;C;", is not drawn over
                // the list.
                this.Text = string.Empty;
            }
            catch (Exception ex)
            {

                throw ex;
            }

           
        }
        public override bool IsCompatible(GridViewColumn data, object context)
        {
          
            // Reuse requires the same column name, a MultiCheckListControlColumn and an existing
            // MultiCheckListControlCell; otherwise the grid builds a new cell.
            bool fr = data.Name == GridViewColumn.Name && data is MultiCheckListControlColumn
                && context is MultiCheckListControlCell;
            return fr;

        }
    }
    /// <summary>
    /// ID/text pair behind each list entry; the ID is what goes into the ";"-separated cell value.
    /// </summary>
    public class ITPCellInfo
    {
        public string ITPCellID { get; set; }
        public string ITPCellTEXT { get; set; }
        public ITPCellInfo(string Id, string Text) {
            this.ITPCellID = Id;
            this.ITPCellTEXT = Text;
        }
    }
}
