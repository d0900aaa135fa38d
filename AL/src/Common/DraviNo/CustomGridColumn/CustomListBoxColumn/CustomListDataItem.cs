/*
 * List item with bindable Checked and Name properties that writes the ticked IDs back into its
 * grid cell. Both constructors subscribe the item to its own PropertyChanged. When Checked
 * changes, the owning list element's ID string becomes the cell value, so a tick updates the grid
 * row at once.
 */
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AL.Common.DraviNo.CustomGridColumn.CustomListBoxColumn
{
    public class CustomListDataItem : RadListDataItem
    {
        /// <summary>
        /// Registered as a RadProperty so the visual item can be synchronised on it; new items
        /// start unticked.
        /// </summary>
        public static readonly RadProperty CheckedProperty =
            RadProperty.Register("Checked", typeof(bool), typeof(CustomListDataItem),
                                 new RadElementPropertyMetadata(false));

        public static readonly RadProperty NameProperty =
       RadProperty.Register("Name", typeof(string), typeof(CustomListDataItem),
                            new RadElementPropertyMetadata(""));

        public CustomListDataItem()
        {
            PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
        }

        public CustomListDataItem(string text) : base(text)
        {
            PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
        }

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Checked")
            {
                // The casts assume the item belongs to a CustomListElement hosted directly in a
                // MultiCheckListControlCell; any other owner raises InvalidCastException.
                CustomListElement listElement = (CustomListElement)ownerElement;
                MultiCheckListControlCell cellControl = (MultiCheckListControlCell)listElement.Parent;
                // With items A and C ticked this stores "A;C;", addressing the cell through the
                // column's name.
                cellControl.RowInfo.Cells[cellControl.ColumnInfo.Name].Value = listElement.GetSelectedItemsIDs();
            }
        }
    }
}
