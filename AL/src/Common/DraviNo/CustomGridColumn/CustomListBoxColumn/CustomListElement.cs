/*
 * List element that lives inside a grid cell and turns its items into checkboxes whose ticks
 * mirror a ";"-separated ID string in the cell value. Data binding creates CustomListDataItem
 * items shown by CustomListVisualItem. On load, SetSelection reads the cell value into the ticks.
 * GetSelectedItemsIDs builds the string back from the ticks, and CheckValidItem drops items not
 * listed in another column of the row.
 */
using Shared;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AL.Common.DraviNo.CustomGridColumn.CustomListBoxColumn
{
    public class CustomListElement : RadListElement
    {
        protected override void OnLoaded()
        {
            base.OnLoaded();
           
                // Ticks are restored here because the cell value is already set by the time the
                // element is loaded.
                SetSelection();
        }


        protected override RadListDataItem OnListItemDataBinding()
        {
            // Returning the custom type is what gives every bound item a Checked flag; the casts
            // elsewhere in this file depend on it.
            CustomListDataItem newItem = new CustomListDataItem();
            return newItem;
        }

        protected override RadListVisualItem OnCreatingVisualListItem(RadListVisualItem item)
        {
            // The item passed in is ignored, so every visual row is the checkbox-and-label layout.
            CustomListVisualItem customItem = new CustomListVisualItem();
            return customItem;
        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                // Reports the stock list element type so the theme styles this element like a
                // plain RadListElement.
                return typeof(RadListElement);
            }
        }

        public string GetSelectedItemsIDs()
        {
            string items = string.Empty;
            // Scans items in list order, so the IDs come out in list order and not in the order
            // they were ticked.
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (((CustomListDataItem)this.Items[i]).Checked)
                {
                    // Each ticked ID is followed by ";". For ticked values A and C the result is
                    // "A;C;"; with nothing ticked it is the empty string.
                    items += ((CustomListDataItem)this.Items[i]).Value.ToString() +";";
                }
            }
            return items;
        }

        /// <summary>
        /// Clears every tick, then ticks the items whose IDs appear in the value. The value is
        /// read before the ticks are cleared, because each cleared tick rewrites the cell value. The
        /// trailing ";" leaves an empty last piece, which matches only an item with an empty ID.
        /// </summary>
        public void SetSelection()
        {
            object value = ((GridDataCellElement)Parent).Value;
            for (int i = 0; i < this.Items.Count; i++)
            {
                ((CustomListDataItem)this.Items[i]).Checked = false;
            }
            if (value != null)
            {
                string[] selectedItems = value.ToString().Split(';');
                for (int j = 0; j < selectedItems.Length; j++)
                {
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        // Matches on the bound ITPCellInfo's ID, so this requires items bound to
                        // ITPCellInfo objects. Each tick set here fires the item's change handler
                        // and rewrites the cell value.
                        if (selectedItems[j] == ((ITPCellInfo)this.Items[i].DataBoundItem).ITPCellID)
                        {
                             
                            ((CustomListDataItem)this.Items[i]).Checked = true;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Reads the row's cell at index 3 as a ";"-separated list of allowed values and removes
        /// every item whose Value is not in it. For "A;C;" with items A, B and C, only B is
        /// removed.
        /// </summary>
        public void CheckValidItem()
        {
            if (((GridDataCellElement)Parent).RowInfo.Cells[3].Value != null)
            {
                string[] items = ((GridDataCellElement)Parent).RowInfo.Cells[3].Value.ToString().Split(';');

                for (int i = 0; i < this.Items.Count; i++)
                {
                    bool check = false;
                    for (int j = 0; j < items.Length; j++)
                    {
                        if (this.Items[i].Value.ToString() == items[j])
                        {
                             check = true;
                            break;
                        }
                        
                    }
                    if (!check)
                    {

                        this.Items.Remove(this.Items[i]);
                        // Removing shifts later items down by one, so the index steps back to
                        // avoid skipping the item that moved into this slot.
                        i--;
                    }
                }
                  

               
            }

        }
    }
}
