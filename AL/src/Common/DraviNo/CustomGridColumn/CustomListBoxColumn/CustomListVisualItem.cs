/*
 * Visual row for a CustomListDataItem, laid out as a checkbox followed by a label. Clicking the
 * checkbox writes Checked to the data item. When Checked or Name change on the data item,
 * synchronisation refreshes the checkbox and label from it. The base Text is blanked so that only
 * the label draws the item's text.
 */
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace AL.Common.DraviNo.CustomGridColumn.CustomListBoxColumn
{
    public class CustomListVisualItem : RadListVisualItem
    {
        private RadLabelElement label = new RadLabelElement();
        private RadCheckBoxElement checkBox = new RadCheckBoxElement();

        static CustomListVisualItem()
        {
            // Adding both properties here makes changes on the data item call PropertySynchronized
            // for every instance of this visual item.
            SynchronizationProperties.Add(CustomListDataItem.CheckedProperty);
            SynchronizationProperties.Add(CustomListDataItem.NameProperty);
        }

        protected override System.Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadListVisualItem);
            }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();


            checkBox.ToggleStateChanged += new StateChangedEventHandler(ToggleStateChanged);
            label.StretchHorizontally = true;
            label.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // A horizontal stack puts the checkbox on the left; StretchHorizontally lets the label
            // take the rest of the width.
            StackLayoutPanel layoutPanel = new StackLayoutPanel();
            layoutPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            layoutPanel.Children.Add(checkBox);
            layoutPanel.Children.Add(label);
            this.Children.Add(layoutPanel);
        }

        /// <summary>
        /// A Checked change copies the flag to the checkbox and refreshes the label. A Name change
        /// refreshes only the label, which still shows item.Text.
        /// </summary>
        protected override void PropertySynchronized(RadProperty property)
        {
            CustomListDataItem item = (CustomListDataItem)this.Data;
            if (property == CustomListDataItem.CheckedProperty)
            {
                bool available = item.Checked;
                this.checkBox.Checked = available;
                string text = item.Text;
                label.Text = this.GetAvailabilityText(text, available);
            }
            if (property == CustomListDataItem.NameProperty)
            {
                string text = item.Text;

                bool available = item.Checked;
                label.Text = this.GetAvailabilityText(text, available);
            }
            // Cleared on every sync so the base item's own text is not drawn next to the label.
            Text = "";
        }

        private string GetAvailabilityText(string itemName, bool available)
        {
            // The availability flag does not change the text, so the label shows the item's text
            // as it is.
            return  itemName;
        }

        /// <summary>
        /// Writing Checked triggers the data item's handler, which updates the cell value, and then
        /// the sync that sets the checkbox to the same state.
        /// </summary>
        private void ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            ((CustomListDataItem)Data).Checked = checkBox.Checked;
        }
    }

}
