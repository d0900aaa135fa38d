// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangingCancelEventArgs : CancelEventArgs
    {
        public PositionChangingCancelEventArgs(int position) { Position = position; }
        public int Position { get; }
    }

    public delegate void PositionChangingEventHandler(object sender, PositionChangingCancelEventArgs e);

    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object newValue, object oldValue) { NewValue = newValue; OldValue = oldValue; }
        public object NewValue { get; }
        public object OldValue { get; }
    }

    public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public enum SizingMode { None, RightBottom, UpDownAndRightBottom }

    #region List items

    /// <summary>An entry of a list: text, value and the data item it was bound from.</summary>
    public class RadListDataItem : RadObject
    {
        private string text;
        private object value;
        private bool hasValue;
        protected RadListElement ownerElement;

        public RadListDataItem() { }
        public RadListDataItem(string text) { this.text = text; }
        public RadListDataItem(string text, object value) { this.text = text; this.value = value; hasValue = true; }

        internal RadListElement Owner { get { return ownerElement; } set { ownerElement = value; } }

        public virtual string Text
        {
            get { return text ?? (DataBoundItem != null && ownerElement != null ? ownerElement.ReadMember(DataBoundItem, ownerElement.DisplayMember) : null) ?? string.Empty; }
            set { text = value; ownerElement?.ItemChanged(this); OnNotifyPropertyChanged("Text"); }
        }

        public virtual object Value
        {
            get
            {
                if (hasValue)
                {
                    return value;
                }
                if (DataBoundItem != null && ownerElement != null && !string.IsNullOrEmpty(ownerElement.ValueMember))
                {
                    return ownerElement.ReadValue(DataBoundItem, ownerElement.ValueMember);
                }
                return DataBoundItem ?? (object)Text;
            }
            set { this.value = value; hasValue = true; OnNotifyPropertyChanged("Value"); }
        }

        public object DataBoundItem { get; internal set; }
        public bool Enabled { get; set; } = true;
        public bool Selected { get; set; }
        public bool TextWrap { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public string DescriptionText { get; set; }
        public bool Active { get; set; }
        public int Height { get; set; }
        public int RowIndex { get { return ownerElement != null ? ownerElement.Items.IndexOf(this) : -1; } }
        public RadListElement Owner2 { get { return ownerElement; } }

        public override string ToString()
        {
            return Text;
        }
    }

    public class DescriptionTextListDataItem : RadListDataItem { }

    /// <summary>Items of a list; adding or removing tells the list.</summary>
    public class RadListDataItemCollection : IList<RadListDataItem>, IList
    {
        private readonly List<RadListDataItem> list = new List<RadListDataItem>();
        private readonly RadListElement owner;

        internal RadListDataItemCollection(RadListElement owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }

        public RadListDataItem this[int index]
        {
            get { return list[index]; }
            set { list[index] = value; Attach(value); owner.ItemsChanged(); }
        }

        object IList.this[int index] { get { return list[index]; } set { this[index] = (RadListDataItem)value; } }

        private void Attach(RadListDataItem item)
        {
            item.Owner = owner;
        }

        public void Add(RadListDataItem item) { Attach(item); list.Add(item); owner.ItemsChanged(); }
        public RadListDataItem Add(string text) { RadListDataItem item = new RadListDataItem(text); Add(item); return item; }
        public void AddRange(IEnumerable<RadListDataItem> items) { foreach (RadListDataItem i in items) { Attach(i); list.Add(i); } owner.ItemsChanged(); }
        public void AddRange(params string[] texts) { AddRange(texts.Select(t => new RadListDataItem(t))); }
        public void Insert(int index, RadListDataItem item) { Attach(item); list.Insert(index, item); owner.ItemsChanged(); }
        public bool Remove(RadListDataItem item) { bool r = list.Remove(item); owner.ItemsChanged(); return r; }
        public void RemoveAt(int index) { list.RemoveAt(index); owner.ItemsChanged(); }
        public void Clear() { list.Clear(); owner.ItemsChanged(); }
        public bool Contains(RadListDataItem item) { return list.Contains(item); }
        public int IndexOf(RadListDataItem item) { return list.IndexOf(item); }

        /// <summary>Index of the first item with this text, or -1.</summary>
        public int IndexOf(string text) { return list.FindIndex(i => i.Text == text); }

        public void CopyTo(RadListDataItem[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
        public IEnumerator<RadListDataItem> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        int IList.Add(object value) { Add((RadListDataItem)value); return list.Count - 1; }
        bool IList.Contains(object value) { return list.Contains(value as RadListDataItem); }
        int IList.IndexOf(object value) { return list.IndexOf(value as RadListDataItem); }
        void IList.Insert(int index, object value) { Insert(index, (RadListDataItem)value); }
        void IList.Remove(object value) { Remove((RadListDataItem)value); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }

        internal void ReplaceAll(IEnumerable<RadListDataItem> items)
        {
            list.Clear();
            foreach (RadListDataItem i in items)
            {
                Attach(i);
                list.Add(i);
            }
            owner.ItemsChanged();
        }
    }

    public class ListItemDataBoundEventArgs : EventArgs
    {
        public ListItemDataBoundEventArgs(RadListDataItem newItem) { NewItem = newItem; }
        public RadListDataItem NewItem { get; }
    }

    public delegate void ListItemDataBoundEventHandler(object sender, ListItemDataBoundEventArgs args);

    public class ListItemDataBindingEventArgs : EventArgs
    {
        public RadListDataItem NewItem { get; set; }
    }

    public class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem item) { VisualItem = item; }
        public RadListVisualItem VisualItem { get; }
    }

    public delegate void VisualListItemFormattingEventHandler(object sender, VisualItemFormattingEventArgs args);

    /// <summary>Visual entry of a list; keeps itself in step with its data item's properties.</summary>
    public class RadListVisualItem : LightVisualElement
    {
        private RadListDataItem data;

        protected static List<RadProperty> SynchronizationProperties { get; } = new List<RadProperty>();

        public RadListDataItem Data { get { return data; } }
        public bool Selectable { get; set; } = true;
        public bool Selected { get; set; }

        protected virtual Type ThemeEffectiveType { get { return GetType(); } }

        public virtual void Attach(RadListDataItem item, object context)
        {
            data = item;
            Text = item.Text;
            foreach (RadProperty p in SynchronizationProperties)
            {
                PropertySynchronized(p);
            }
            item.PropertyChanged += (s, e) =>
            {
                foreach (RadProperty p in SynchronizationProperties)
                {
                    if (p.Name == e.PropertyName)
                    {
                        PropertySynchronized(p);
                    }
                }
            };
        }

        public virtual void Synchronize()
        {
            if (data != null)
            {
                Text = data.Text;
                foreach (RadProperty p in SynchronizationProperties)
                {
                    PropertySynchronized(p);
                }
            }
        }

        protected virtual void PropertySynchronized(RadProperty property)
        {
        }
    }

    #endregion

    #region List element (the list model)

    /// <summary>List model: items, binding to a data source, display and value members.</summary>
    public class RadListElement : VisualElement
    {
        private readonly RadListDataItemCollection items;
        private object dataSource;
        private string displayMember;
        private string valueMember;
        private bool loaded;
        private PropertyDescriptorCollection properties;
        private readonly List<RadListVisualItem> visualItems = new List<RadListVisualItem>();

        public RadListElement()
        {
            items = new RadListDataItemCollection(this);
        }

        public RadListDataItemCollection Items { get { return items; } }
        public List<RadListVisualItem> VisualItems { get { return visualItems; } }
        public int ItemHeight { get; set; } = 18;
        public bool FormattingEnabled { get; set; }
        public string FormatString { get; set; }
        /// <summary>
        /// SortStyle, CaseSensitiveSort, Filter and FilterExpression are only stored here and never
        /// read. Items keep the order in which they were added or bound, and none are hidden. In
        /// Telerik, a sort style orders the list and a filter hides the items that fail it.
        /// </summary>
        public SortStyle SortStyle { get; set; }
        public bool CaseSensitiveSort { get; set; }
        public Predicate<RadListDataItem> Filter { get; set; }
        public string FilterExpression { get; set; }
        public string DataMember { get; set; }
        /// <summary>
        /// SelectionMode is only stored and never read in this stub. In Telerik, a multi-select
        /// mode lets several items be selected at once.
        /// </summary>
        public SelectionMode SelectionMode { get; set; } = SelectionMode.One;

        public event ListItemDataBoundEventHandler ItemDataBound;
        internal event EventHandler ListChanged;
        public event EventHandler DataBindingComplete;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (DataBinding.GetList(dataSource, DataMember) is IBindingList oldList)
                {
                    oldList.ListChanged -= OnSourceListChanged;
                }
                dataSource = value;
                // A table is followed through its list (its default view), as a bound list follows a table's changes.
                if (DataBinding.GetList(dataSource, DataMember) is IBindingList newList)
                {
                    newList.ListChanged += OnSourceListChanged;
                }
                Bind();
            }
        }

        public string DisplayMember { get { return displayMember; } set { displayMember = value; if (dataSource != null) { Bind(); } } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; if (dataSource != null) { Bind(); } } }

        private void OnSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                Bind();
            }
            else
            {
                ItemsChanged();
            }
        }

        /// <summary>Makes one item per row of the data source.</summary>
        private void Bind()
        {
            if (dataSource == null)
            {
                properties = null;
                items.ReplaceAll(new RadListDataItem[0]);
                return;
            }
            IList list = DataBinding.GetList(dataSource, DataMember);
            properties = DataBinding.GetProperties(dataSource, DataMember);
            List<RadListDataItem> made = new List<RadListDataItem>();
            if (list != null)
            {
                foreach (object row in list)
                {
                    RadListDataItem item = OnListItemDataBinding() ?? new RadListDataItem();
                    item.Owner = this;
                    item.DataBoundItem = row;
                    OnItemDataBound(this, new ListItemDataBoundEventArgs(item));
                    made.Add(item);
                }
            }
            items.ReplaceAll(made);
            DataBindingComplete?.Invoke(this, EventArgs.Empty);
        }

        protected virtual RadListDataItem OnListItemDataBinding()
        {
            return null;
        }

        protected internal virtual void OnItemDataBound(object sender, ListItemDataBoundEventArgs args)
        {
            ItemDataBound?.Invoke(sender, args);
        }

        protected virtual RadListVisualItem OnCreatingVisualListItem(RadListVisualItem item)
        {
            return item;
        }

        internal string ReadMember(object row, string member)
        {
            object v = ReadValue(row, member);
            if (v == null)
            {
                return string.IsNullOrEmpty(member) ? Convert.ToString(row) : string.Empty;
            }
            if (!string.IsNullOrEmpty(FormatString) && v is IFormattable f)
            {
                return string.Format(FormatString, f);
            }
            return Convert.ToString(v);
        }

        internal object ReadValue(object row, string member)
        {
            if (row == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(member))
            {
                return row;
            }
            PropertyDescriptor pd = properties?.Find(member, true) ?? TypeDescriptor.GetProperties(row).Find(member, true);
            object v = pd != null ? pd.GetValue(row) : null;
            return v is DBNull ? null : v;
        }

        internal void ItemChanged(RadListDataItem item)
        {
            ItemsChanged();
        }

        internal void ItemsChanged()
        {
            if (!loaded)
            {
                loaded = true;
                OnLoaded();
            }
            visualItems.Clear();
            foreach (RadListDataItem item in items)
            {
                RadListVisualItem visual = OnCreatingVisualListItem(new RadListVisualItem()) ?? new RadListVisualItem();
                visual.Attach(item, null);
                visualItems.Add(visual);
            }
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual Type ThemeEffectiveType { get { return GetType(); } }

        public RadListDataItem FindItemExact(string text, bool caseSensitive)
        {
            return items.FirstOrDefault(i => string.Equals(i.Text, text, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase));
        }
    }

    #endregion

    #region Drop-down list element and control

    public class RadDropDownTextBoxElement : RadTextBoxElement
    {
    }

    public class RadDropDownListEditableAreaElement : LightVisualElement
    {
        public RadDropDownTextBoxElement TextBox { get { return Parent is RadDropDownListElement owner ? owner.TextBox : null; } }
    }

    public class RadDropDownListArrowButtonElement : RadButtonElement { }

    public class RadDropDownListPopupForm : DropDownPopupForm { }

    /// <summary>
    /// Drop-down list model: the list, the selected index and the selection events. The control and the
    /// ribbon show it through a ComboBox.
    /// </summary>
    public class RadDropDownListElement : LightVisualElement
    {
        private readonly RadListElement listElement;
        private int selectedIndex = -1;
        private RadDropDownStyle dropDownStyle = RadDropDownStyle.DropDown;
        private string editText = string.Empty;

        public RadDropDownListElement() : this(null) { }

        internal RadDropDownListElement(RadListElement list)
        {
            listElement = list ?? new RadListElement();
            listElement.ListChanged += (s, e) =>
            {
                if (selectedIndex >= listElement.Items.Count)
                {
                    SetSelectedIndex(listElement.Items.Count - 1, false);
                }
                else if (selectedIndex >= 0)
                {
                    // Rebound (display member changed): the shown text follows the selected item's new text.
                    editText = listElement.Items[selectedIndex].Text;
                }
                ItemsChanged?.Invoke(this, EventArgs.Empty);
            };
            listElement.ItemDataBound += (s, e) => ItemDataBound?.Invoke(this, e);
            Children.Add(new RadDropDownListArrowButtonElement());
            Children.Add(new FillPrimitive());
            StackLayoutElement stack = new StackLayoutElement();
            Children.Add(stack);
            RadDropDownListEditableAreaElement area = new RadDropDownListEditableAreaElement();
            stack.Children.Add(area);
            RadDropDownTextBoxElement box = new RadDropDownTextBoxElement();
            area.Children.Add(box);
            TextBox = box;
            EditableElement = area;
        }

        internal event EventHandler ItemsChanged;
        internal event EventHandler SelectionShown;
        internal event ListItemDataBoundEventHandler ItemDataBound;

        public RadListElement ListElement { get { return listElement; } }
        public RadListDataItemCollection Items { get { return listElement.Items; } }
        public RadDropDownTextBoxElement TextBox { get; }
        public RadDropDownListEditableAreaElement EditableElement { get; }
        public RadDropDownListArrowButtonElement ArrowButton { get { return (RadDropDownListArrowButtonElement)Children[0]; } }
        public RadDropDownListPopupForm Popup { get; } = new RadDropDownListPopupForm();
        /// <summary>
        /// Binding selects the first item; a rebinding that leaves the same value selected at the same
        /// place, or leaves no item selected as before, changes no selection and raises no selection event.
        /// </summary>
        public object DataSource
        {
            get { return listElement.DataSource; }
            set
            {
                int before = selectedIndex;
                object beforeValue = SelectedValue;
                listElement.DataSource = value;
                int index = listElement.Items.Count > 0 ? 0 : -1;
                bool unchanged = index == before && selectedIndex == before && (index < 0 || SameValue(listElement.Items[index].Value, beforeValue));
                if (unchanged && index >= 0)
                {
                    listElement.Items[index].Selected = true;
                }
                SetSelectedIndex(index, !unchanged);
            }
        }
        public string DisplayMember { get { return listElement.DisplayMember; } set { listElement.DisplayMember = value; } }
        public string ValueMember { get { return listElement.ValueMember; } set { listElement.ValueMember = value; } }
        public string DataMember { get { return listElement.DataMember; } set { listElement.DataMember = value; } }
        public string FormatString { get { return listElement.FormatString; } set { listElement.FormatString = value; } }
        public bool FormattingEnabled { get { return listElement.FormattingEnabled; } set { listElement.FormattingEnabled = value; } }
        public SortStyle SortStyle { get { return listElement.SortStyle; } set { listElement.SortStyle = value; } }
        public Predicate<RadListDataItem> Filter { get { return listElement.Filter; } set { listElement.Filter = value; } }
        public string FilterExpression { get { return listElement.FilterExpression; } set { listElement.FilterExpression = value; } }
        public int ItemHeight { get { return listElement.ItemHeight; } set { listElement.ItemHeight = value; } }
        public int MaxLength { get; set; } = 32767;
        public int MaxDropDownItems { get; set; }
        public int DefaultItemsCountInDropDown { get; set; } = 6;
        public int ArrowButtonMinWidth { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public RadEasingType DropDownAnimationEasing { get; set; }
        public object AutoCompleteAppend { get; set; }
        public object AutoCompleteSuggest { get; set; }
        public object AutoCompleteDataSource { get; set; }
        public string AutoCompleteDisplayMember { get; set; }
        public string AutoCompleteValueMember { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public object DefaultValue { get; set; }
        public object NullValue { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public object Value { get { return SelectedValue; } set { SelectedValue = value; } }
        public object EditorElement { get; set; }
        public object EditorManager { get; set; }
        public object Owner { get; set; }
        public int OwnerOffset { get; set; }
        public bool ShowImageInEditorArea { get; set; }
        public bool SuspendSelectionEvents { get; set; }
        public SizingMode DropDownSizingMode { get; set; }
        public Size DropDownMinSize { get; set; }
        /// <summary>The box that shows the list; its text's selection is the element's.</summary>
        internal ComboBox Box { get; set; }
        public int SelectionStart { get { return Box != null ? Box.SelectionStart : 0; } set { if (Box != null) { Box.SelectionStart = value; } } }
        public int SelectionLength { get { return Box != null ? Box.SelectionLength : 0; } set { if (Box != null) { Box.SelectionLength = value; } } }
        public string SelectedText { get { return Box != null ? Box.SelectedText : string.Empty; } set { if (Box != null && Box.DropDownStyle != ComboBoxStyle.DropDownList) { Box.SelectedText = value; SetEditText(Box.Text); } } }
        public bool IsPopupOpen { get; internal set; }

        public RadDropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; SelectionShown?.Invoke(this, EventArgs.Empty); }
        }

        public event PositionChangedEventHandler SelectedIndexChanged;
        public event PositionChangingEventHandler SelectedIndexChanging;
        public event ValueChangedEventHandler SelectedValueChanged;
        public event ValueChangingEventHandler SelectedValueChanging;
        public event EventHandler PopupOpened;
        public event EventHandler PopupClosed;
        public event CancelEventHandler PopupOpening;
        public event RadPopupClosingEventHandler PopupClosing;
        public event VisualListItemFormattingEventHandler VisualItemFormatting;

        internal void RaisePopupOpened()
        {
            IsPopupOpen = true;
            PopupOpened?.Invoke(this, EventArgs.Empty);
            foreach (RadListVisualItem v in listElement.VisualItems)
            {
                VisualItemFormatting?.Invoke(this, new VisualItemFormattingEventArgs(v));
            }
        }

        internal void RaisePopupClosed()
        {
            IsPopupOpen = false;
            PopupClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The selected item's index; -1 clears the selection and the text, as in a combo box.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < 0)
                {
                    editText = string.Empty;
                }
                SetSelectedIndex(value, false);
            }
        }

        public RadListDataItem SelectedItem
        {
            get { return selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null; }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        public object SelectedValue
        {
            get { return SelectedItem?.Value; }
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (SameValue(Items[i].Value, value))
                    {
                        index = i;
                        break;
                    }
                }
                SelectedIndex = index;
            }
        }

        /// <summary>A value matches an item's value of another type: a number its text, numbers of any type by amount.</summary>
        private static bool SameValue(object a, object b)
        {
            if (Equals(a, b))
            {
                return true;
            }
            if (a == null || b == null || a is DBNull || b is DBNull)
            {
                return false;
            }
            if (a is string || b is string)
            {
                return Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture) == Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (a is IConvertible && b is IConvertible)
            {
                try
                {
                    return Convert.ToDecimal(a) == Convert.ToDecimal(b);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        public override string Text
        {
            get
            {
                if (dropDownStyle == RadDropDownStyle.DropDown)
                {
                    return editText;
                }
                return SelectedItem != null ? SelectedItem.Text : editText;
            }
            set
            {
                string v = value ?? string.Empty;
                int index = Items.IndexOf(v);
                editText = v;
                if (index >= 0)
                {
                    SelectedIndex = index;
                }
                base.Text = v;
                SelectionShown?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Text typed into the editable area of a DropDown-style list.</summary>
        internal void SetEditText(string text)
        {
            editText = text ?? string.Empty;
            if (dropDownStyle == RadDropDownStyle.DropDown)
            {
                int index = Items.IndexOf(editText);
                if (index >= 0 && index != selectedIndex)
                {
                    SetSelectedIndex(index, false);
                }
            }
        }

        public string EditableElementText { get { return Text; } set { Text = value; } }

        /// <summary>Selects an index: asks SelectedIndexChanging, then raises SelectedIndexChanged and SelectedValueChanged.</summary>
        internal bool SetSelectedIndex(int index, bool force)
        {
            if (index < -1 || index >= Items.Count)
            {
                index = -1;
            }
            if (index == selectedIndex && !force)
            {
                return true;
            }
            if (!SuspendSelectionEvents)
            {
                PositionChangingCancelEventArgs changing = new PositionChangingCancelEventArgs(index);
                SelectedIndexChanging?.Invoke(Owner ?? this, changing);
                if (changing.Cancel)
                {
                    SelectionShown?.Invoke(this, EventArgs.Empty);
                    return false;
                }
            }
            object oldValue = SelectedValue;
            selectedIndex = index;
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Selected = i == index;
            }
            if (index >= 0)
            {
                editText = Items[index].Text;
            }
            SelectionShown?.Invoke(this, EventArgs.Empty);
            if (!SuspendSelectionEvents)
            {
                SelectedIndexChanged?.Invoke(Owner ?? this, new PositionChangedEventArgs(index));
                SelectedValueChanged?.Invoke(Owner ?? this, new ValueChangedEventArgs(SelectedValue, oldValue));
            }
            return true;
        }

        public int FindStringExact(string s)
        {
            return Items.IndexOf(s);
        }

        public int FindString(string s)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Text.StartsWith(s ?? string.Empty, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// ShowPopup and ClosePopup do nothing in this stub, whereas in Telerik they open and close
        /// the drop-down. SelectAll also does nothing here, whereas Telerik selects all the text in
        /// the editable area. The control's ShowDropDown, CloseDropDown and SelectAll do act on the
        /// ComboBox.
        /// </summary>
        public void ShowPopup() { }
        public void ClosePopup() { }
        public void SelectAll() { }

        internal void OnTextTyped(string text)
        {
            TextChanged2?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler TextChanged2;
    }

    /// <summary>Shows a drop-down list model in a ComboBox and passes the user's choice back.</summary>
    internal sealed class ComboView
    {
        private readonly RadDropDownListElement element;
        private readonly ComboBox combo;
        private bool syncing;

        public ComboView(RadDropDownListElement element, ComboBox combo)
        {
            this.element = element;
            this.combo = combo;
            element.Box = combo;
            combo.DropDownStyle = element.DropDownStyle == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            element.ItemsChanged += (s, e) => FillItems();
            element.SelectionShown += (s, e) => ShowSelection();
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (syncing)
                {
                    return;
                }
                if (!element.SetSelectedIndex(combo.SelectedIndex, false))
                {
                    ShowSelection();
                }
            };
            combo.TextUpdate += (s, e) =>
            {
                if (!syncing)
                {
                    element.SetEditText(combo.Text);
                }
            };
            combo.DropDown += (s, e) => element.RaisePopupOpened();
            combo.DropDownClosed += (s, e) => element.RaisePopupClosed();
            FillItems();
        }

        public void FillItems()
        {
            syncing = true;
            try
            {
                combo.BeginUpdate();
                combo.Items.Clear();
                foreach (RadListDataItem item in element.Items)
                {
                    combo.Items.Add(item.Text);
                }
                combo.EndUpdate();
            }
            finally
            {
                syncing = false;
            }
            ShowSelection();
        }

        public void ShowSelection()
        {
            syncing = true;
            try
            {
                ComboBoxStyle style = element.DropDownStyle == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                if (combo.DropDownStyle != style)
                {
                    combo.DropDownStyle = style;
                }
                int index = element.SelectedIndex;
                if (index < combo.Items.Count && combo.SelectedIndex != index)
                {
                    combo.SelectedIndex = index;
                }
                if (style == ComboBoxStyle.DropDown && combo.Text != element.Text)
                {
                    combo.Text = element.Text;
                }
            }
            finally
            {
                syncing = false;
            }
        }
    }

    /// <summary>Drop-down list control over a ComboBox.</summary>
    public class RadDropDownList : RadHostControl<ComboBox>
    {
        private readonly RadDropDownListElement element;
        private ComboView view;

        public RadDropDownList()
        {
            element = new RadDropDownListElement(new ControlListElement(this));
            element.Owner = this;
            view = new ComboView(element, Inner);
            element.SelectedIndexChanged += (s, e) => OnSelectedIndexChanged(e);
            element.SelectedIndexChanging += (s, e) => SelectedIndexChanging?.Invoke(this, e);
            element.SelectedValueChanged += (s, e) => SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            element.PopupOpened += (s, e) => PopupOpened?.Invoke(this, e);
            element.PopupClosed += (s, e) => PopupClosed?.Invoke(this, e);
            element.VisualItemFormatting += (s, e) => VisualListItemFormatting?.Invoke(this, e);
            Inner.TextChanged += (s, e) => OnTextChanged(e);
        }

        /// <summary>List element that hands item binding to the control's overridable hook.</summary>
        private sealed class ControlListElement : RadListElement
        {
            private readonly RadDropDownList owner;

            public ControlListElement(RadDropDownList owner)
            {
                this.owner = owner;
            }

            protected internal override void OnItemDataBound(object sender, ListItemDataBoundEventArgs args)
            {
                owner.OnItemDataBound(owner, args);
            }
        }

        protected override void CreateChildItems(RadElement parent)
        {
            parent.Children.Add(element);
        }

        /// <summary>A list placed without a size gets a combo box's size.</summary>
        protected override Size DefaultSize { get { return new Size(121, 21); } }

        public RadDropDownListElement DropDownListElement { get { return element; } }
        public RadListElement ListElement { get { return element.ListElement; } }
        public RadListDataItemCollection Items { get { return element.Items; } }
        public RadDropDownListPopupForm Popup { get { return element.Popup; } }
        public object DataSource { get { return element.DataSource; } set { element.DataSource = value; } }
        public string DisplayMember { get { return element.DisplayMember; } set { element.DisplayMember = value; } }
        public string ValueMember { get { return element.ValueMember; } set { element.ValueMember = value; } }
        public string DataMember { get { return element.DataMember; } set { element.DataMember = value; } }
        public int SelectedIndex { get { return element.SelectedIndex; } set { element.SelectedIndex = value; } }
        public RadListDataItem SelectedItem { get { return element.SelectedItem; } set { element.SelectedItem = value; } }
        public object SelectedValue { get { return element.SelectedValue; } set { element.SelectedValue = value; } }
        public RadDropDownStyle DropDownStyle { get { return element.DropDownStyle; } set { element.DropDownStyle = value; } }
        public int MaxLength { get { return Inner.MaxLength; } set { Inner.MaxLength = value; } }
        public int DefaultItemsCountInDropDown { get { return Inner.MaxDropDownItems; } set { if (value > 0) { Inner.MaxDropDownItems = value; } } }
        public string SelectedText { get { return element.SelectedText; } set { element.SelectedText = value; } }
        public string AutoCompleteDisplayMember { get; set; }
        public string AutoCompleteValueMember { get; set; }
        /// <summary>
        /// AutoCompleteMode is only stored and never reaches the ComboBox. In Telerik, Suggest and
        /// Append complete typed text from the list's items.
        /// </summary>
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public SortStyle SortStyle { get { return element.SortStyle; } set { element.SortStyle = value; } }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// NullText is only stored and never shown. In Telerik, it appears as a prompt in the
        /// editable area while that area has no text.
        /// </summary>
        public string NullText { get; set; }
        public bool FormattingEnabled { get; set; }
        public string FormatString { get { return element.FormatString; } set { element.FormatString = value; } }
        public Size DropDownMinSize { get; set; }
        public SizingMode DropDownSizingMode { get; set; }
        public bool EnableKineticScrolling { get; set; }
        public bool ShowImageInEditorArea { get; set; }
        public bool CaseSensitive { get; set; }
        public int DropDownHeight { get { return Inner.DropDownHeight; } set { Inner.DropDownHeight = value; } }
        public bool IsPopupOpen { get { return Inner.DroppedDown; } }

        public override string Text
        {
            get { return element.Text; }
            set { element.Text = value; }
        }

        public event PositionChangedEventHandler SelectedIndexChanged;
        public event PositionChangingEventHandler SelectedIndexChanging;
        public event EventHandler SelectedValueChanged;
        public event EventHandler PopupOpened;
        public event EventHandler PopupClosed;
        public event VisualListItemFormattingEventHandler VisualListItemFormatting;
        public event ListItemDataBoundEventHandler ItemDataBound;

        /// <summary>The list's key events, raised with its element as sender, as the real list raises them.</summary>
        public new event KeyEventHandler KeyDown;
        public new event KeyPressEventHandler KeyPress;
        public new event KeyEventHandler KeyUp;

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); KeyDown?.Invoke(element, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); KeyPress?.Invoke(element, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); KeyUp?.Invoke(element, e); }

        protected virtual void OnSelectedIndexChanged(PositionChangedEventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
        }

        protected virtual void OnItemDataBound(object sender, ListItemDataBoundEventArgs args)
        {
            ItemDataBound?.Invoke(sender, args);
        }

        public int FindStringExact(string s) { return element.FindStringExact(s); }
        public int FindString(string s) { return element.FindString(s); }
        public void ShowDropDown() { Inner.DroppedDown = true; }
        public void CloseDropDown() { Inner.DroppedDown = false; }
        public void SelectAll() { if (Inner.DropDownStyle != ComboBoxStyle.DropDownList) { Inner.SelectAll(); } }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, whereas in Telerik they hold back the
        /// list's refresh until the matching end call. Here, every change to Items still refills
        /// the ComboBox at once.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    /// <summary>List box control over a ListBox.</summary>
    public class RadListControl : RadHostControl<ListBox>
    {
        private readonly RadListElement listElement = new RadListElement();

        public RadListControl()
        {
            listElement.ListChanged += (s, e) =>
            {
                Inner.Items.Clear();
                foreach (RadListDataItem i in listElement.Items)
                {
                    Inner.Items.Add(i.Text);
                }
            };
            Inner.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(Inner.SelectedIndex));
        }

        public RadListElement ListElement { get { return listElement; } }
        public RadListDataItemCollection Items { get { return listElement.Items; } }
        public object DataSource { get { return listElement.DataSource; } set { listElement.DataSource = value; } }
        public string DisplayMember { get { return listElement.DisplayMember; } set { listElement.DisplayMember = value; } }
        public string ValueMember { get { return listElement.ValueMember; } set { listElement.ValueMember = value; } }
        public int SelectedIndex { get { return Inner.SelectedIndex; } set { Inner.SelectedIndex = value; } }
        public RadListDataItem SelectedItem { get { return Inner.SelectedIndex >= 0 ? Items[Inner.SelectedIndex] : null; } }
        public object SelectedValue { get { return SelectedItem?.Value; } }

        public event PositionChangedEventHandler SelectedIndexChanged;
    }

    #endregion
}
