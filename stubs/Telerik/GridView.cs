// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    #region Template

    /// <summary>Columns, rows, data binding and the behaviour switches of a grid.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private object dataSource;

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. In Telerik, the template's
        /// ISupportInitialize pair suspends and then resumes its update work while it is being
        /// initialized.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private IList boundList;
        private PropertyDescriptorCollection boundProperties;
        private GridViewInfo masterViewInfo;

        public GridViewTemplate()
        {
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
        }

        internal RadGridView Grid { get; set; }
        internal IList BoundList { get { return boundList; } }

        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public GridViewInfo MasterViewInfo { get { return masterViewInfo ?? (masterViewInfo = new GridViewInfo(this)); } }
        public List<GridViewTemplate> Templates { get; } = new List<GridViewTemplate>();
        public SortDescriptorCollection SortDescriptors { get; } = new SortDescriptorCollection();
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        public GridViewSummaryRowItemCollection SummaryRowsBottom { get; } = new GridViewSummaryRowItemCollection();
        public GridViewSummaryRowItemCollection SummaryRowsTop { get; } = new GridViewSummaryRowItemCollection();
        public string DataMember { get; set; }
        public string Caption { get; set; }

        public bool AllowAddNewRow { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;
        public bool AllowEditRow { get { return allowEditRow; } set { allowEditRow = value; Grid?.ReadOnlyChanged(); } }
        private bool allowEditRow = true;
        public bool AllowDragToGroup { get; set; } = true;
        public bool AllowColumnReorder { get; set; } = true;
        public bool AllowColumnResize { get; set; } = true;
        public bool AllowColumnChooser { get; set; } = true;
        public bool AllowRowResize { get; set; } = true;
        public bool AllowRowReorder { get; set; }
        public bool AllowCellContextMenu { get; set; } = true;
        public bool AllowColumnHeaderContextMenu { get; set; } = true;
        public bool AllowSearchRow { get; set; }
        public bool EnableSorting { get; set; } = true;
        public bool EnableGrouping { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool EnableCustomGrouping { get; set; }
        public bool EnableCustomSorting { get; set; }
        public bool EnableCustomFiltering { get; set; }
        public bool EnablePaging { get; set; }
        public bool EnableHierarchyFiltering { get; set; }
        public bool ShowRowHeaderColumn { get { return showRowHeaderColumn; } set { showRowHeaderColumn = value; Grid?.ColumnsChangedFromTemplate(); } }
        private bool showRowHeaderColumn = true;
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; Grid?.ColumnsChangedFromTemplate(); } }
        private bool showColumnHeaders = true;
        public bool ShowFilteringRow { get; set; } = true;
        public bool ShowHeaderCellButtons { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowTotals { get; set; }
        public bool ShowChildViewCaptions { get; set; }
        public bool AutoExpandGroups { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool SelectLastAddedRow { get; set; } = true;
        public bool ReadOnly { get { return !allowEditRow; } set { AllowEditRow = !value; } }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get { return autoSizeColumnsMode; } set { autoSizeColumnsMode = value; Grid?.ColumnsChangedFromTemplate(); } }
        private GridViewAutoSizeColumnsMode autoSizeColumnsMode;
        public GridViewSelectionMode SelectionMode { get; set; }
        public SystemRowPosition AddNewRowPosition { get; set; }
        public SystemRowPosition NewRowPosition { get; set; }
        public IComparer<Group<GridViewRowInfo>> GroupComparer { get; set; }
        public ScrollState HorizontalScrollState { get; set; }
        public ScrollState VerticalScrollState { get; set; }
        public TabPositions ChildViewTabsPosition { get; set; }
        public GridViewClipboardCopyMode ClipboardCopyMode { get; set; }
        public GridViewClipboardCopyMode ClipboardCutMode { get; set; }
        public int PageSize { get; set; } = 20;
        public IGridViewDefinition ViewDefinition { get; set; }

        public int RowCount { get { return Rows.Count; } }
        public int ColumnCount { get { return Columns.Count; } }

        public object DataSource
        {
            get { return dataSource; }
            set { SetDataSource(value); }
        }

        public void Refresh()
        {
            Grid?.SyncAll();
        }

        /// <summary>
        /// The column argument is ignored, and the whole grid is synced. Telerik's overload
        /// refreshes only what concerns the given column.
        /// </summary>
        public void Refresh(object column)
        {
            Grid?.SyncAll();
        }

        public void BestFitColumns()
        {
            Grid?.BestFitColumns();
        }

        /// <summary>
        /// The mode is ignored, and every column gets the same best fit as the overload without
        /// arguments. In Telerik, the BestFitColumnMode decides which cells the width is measured
        /// from.
        /// </summary>
        public void BestFitColumns(BestFitColumnMode mode)
        {
            Grid?.BestFitColumns();
        }

        public void BeginUpdate() { Grid?.BeginUpdate(); }
        public void EndUpdate() { Grid?.EndUpdate(); }
        /// <summary>
        /// The notify flag is ignored here, so this acts exactly like EndUpdate without arguments.
        /// </summary>
        public void EndUpdate(bool notify) { Grid?.EndUpdate(); }
        /// <summary>
        /// These four methods have empty bodies, so no hierarchy row or group is ever expanded or
        /// collapsed. In Telerik, they expand or collapse all rows or groups of the template.
        /// </summary>
        public void CollapseAll() { }
        public void ExpandAll() { }
        public void CollapseAllGroups() { }
        public void ExpandAllGroups() { }
        /// <summary>
        /// The reader is never read, so no columns or rows are created. Telerik's LoadFrom fills
        /// the template from the data reader.
        /// </summary>
        public void LoadFrom(System.Data.IDataReader reader) { }

        internal void ColumnsChanged()
        {
            Grid?.ColumnsChangedFromTemplate();
        }

        internal void ColumnChanged(GridViewColumn column)
        {
            Grid?.ColumnsChangedFromTemplate();
        }

        internal void RowsChanged()
        {
            Grid?.RowsChangedFromTemplate();
        }

        /// <summary>The property of a bound item that a column shows: its field name, else its name.</summary>
        internal PropertyDescriptor FindProperty(object item, GridViewColumn column)
        {
            PropertyDescriptorCollection props = boundProperties ?? TypeDescriptor.GetProperties(item);
            string field = string.IsNullOrEmpty(column.FieldName) ? column.Name : column.FieldName;
            if (string.IsNullOrEmpty(field))
            {
                return null;
            }
            return props.Find(field, true);
        }

        internal void RemoveBoundItem(object item)
        {
            System.Data.DataRowView view = item as System.Data.DataRowView;
            if (view != null)
            {
                view.Delete();
                return;
            }
            boundList.Remove(item);
            if (!(boundList is IBindingList))
            {
                Rebind();
            }
        }

        private void SetDataSource(object value)
        {
            if (boundList is IBindingList old)
            {
                old.ListChanged -= OnListChanged;
            }
            dataSource = value;
            boundList = null;
            boundProperties = null;
            if (value != null)
            {
                boundList = DataBinding.GetList(value, DataMember);
                boundProperties = DataBinding.GetProperties(value, DataMember);
                if (boundList is IBindingList bl)
                {
                    bl.ListChanged += OnListChanged;
                }
                if (AutoGenerateColumns && boundProperties != null)
                {
                    foreach (PropertyDescriptor pd in boundProperties)
                    {
                        if (Columns.Any(c => string.Equals(c.FieldName, pd.Name, StringComparison.OrdinalIgnoreCase) || string.Equals(c.Name, pd.Name, StringComparison.OrdinalIgnoreCase)))
                        {
                            continue;
                        }
                        if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[]))
                        {
                            continue;
                        }
                        GridViewDataColumn col = MakeColumn(pd);
                        col.IsAutoGenerated = true;
                        col.Owner = this;
                        Columns.Inner.Add(col);
                    }
                }
            }
            Rebind();
            Grid?.ColumnsChangedFromTemplate();
            Grid?.RaiseDataBindingComplete();
        }

        private static GridViewDataColumn MakeColumn(PropertyDescriptor pd)
        {
            Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            GridViewDataColumn col;
            if (t == typeof(bool))
            {
                col = new GridViewCheckBoxColumn(pd.Name);
            }
            else if (t == typeof(DateTime))
            {
                col = new GridViewDateTimeColumn(pd.Name);
            }
            else if (t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short))
            {
                col = new GridViewDecimalColumn(pd.Name);
                ((GridViewDecimalColumn)col).DecimalPlaces = t == typeof(int) || t == typeof(long) || t == typeof(short) ? 0 : 2;
            }
            else if (t == typeof(Image) || t == typeof(byte[]))
            {
                col = new GridViewImageColumn(pd.Name);
            }
            else
            {
                col = new GridViewTextBoxColumn(pd.Name);
            }
            col.HeaderText = pd.DisplayName;
            col.DataType = t;
            return col;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                Grid?.InvalidateView();
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                SetDataSource(dataSource);
                return;
            }
            Rebind();
        }

        /// <summary>One row per item of the bound list, reusing the rows of items still there.</summary>
        internal void Rebind()
        {
            // An editor left open is closed while its row is still in the grid, as the grid does
            // before it binds again, so that the cell's end-edit handler gets the row it edited.
            Grid?.EndEdit();
            List<GridViewRowInfo> rows = Rows.Inner;
            if (boundList == null)
            {
                rows.RemoveAll(r => r.DataBoundItem != null);
                RowsChanged();
                return;
            }
            Dictionary<object, GridViewRowInfo> existing = new Dictionary<object, GridViewRowInfo>();
            foreach (GridViewRowInfo r in rows)
            {
                if (r.DataBoundItem != null && !existing.ContainsKey(r.DataBoundItem))
                {
                    existing[r.DataBoundItem] = r;
                }
            }
            rows.Clear();
            foreach (object item in boundList)
            {
                GridViewRowInfo row;
                if (!existing.TryGetValue(item, out row))
                {
                    row = new GridViewDataRowInfo();
                    row.DataBoundItem = item;
                }
                row.ViewTemplate = this;
                rows.Add(row);
            }
            RowsChanged();
        }
    }

    public class MasterGridViewTemplate : GridViewTemplate
    {
    }

    public class Group<T> : List<T>
    {
        public object Key { get; set; }
    }

    #endregion

    #region Cell and row elements

    /// <summary>The element of a shown cell, handed to the formatting events; the colours set on it are drawn.</summary>
    public class GridCellElement : LightVisualElement
    {
        public GridCellElement() { }

        public GridCellElement(GridViewColumn column, GridRowElement row)
        {
            ColumnInfo = column;
            RowElement = row;
            RowInfo = row?.RowInfo;
        }

        public GridViewColumn ColumnInfo { get; internal set; }
        public GridViewRowInfo RowInfo { get; internal set; }
        public GridRowElement RowElement { get; internal set; }
        public GridViewColumn Data { get { return ColumnInfo; } }
        public GridTableElement TableElement { get { return RowInfo?.ViewTemplate?.Grid?.TableElement; } }
        public RadGridViewElement GridViewElement { get { return RowInfo?.ViewTemplate?.Grid?.GridViewElement; } }
        public GridViewTemplate ViewTemplate { get { return RowInfo?.ViewTemplate; } }
        public virtual object Value { get { return RowInfo != null && ColumnInfo != null && RowInfo.ViewTemplate != null && RowInfo.ViewTemplate.Columns.Contains(ColumnInfo as GridViewDataColumn) ? RowInfo.GetValue(ColumnInfo) : null; } }
        public int ColumnIndex { get { return ColumnInfo?.Index ?? -1; } }
        public int RowIndex { get { return RowInfo?.Index ?? -1; } }
        public bool IsCurrent { get { return RowInfo != null && RowInfo.IsCurrent && ColumnInfo != null && ColumnInfo.IsCurrent; } }
        public bool IsSelected { get; set; }
        public bool IsCurrentColumn { get { return ColumnInfo != null && ColumnInfo.IsCurrent; } }
        public bool IsCurrentRow { get { return RowInfo != null && RowInfo.IsCurrent; } }
        public string FormatString { get; set; }

        public virtual void SetContent()
        {
            SetContentCore(Value);
        }

        protected virtual void SetContentCore(object value)
        {
            Text = value == null ? string.Empty : Convert.ToString(value);
        }

        public virtual bool IsCompatible(GridViewColumn data, object context)
        {
            return true;
        }

        public virtual void Initialize(GridViewColumn column, GridRowElement row)
        {
            ColumnInfo = column;
            RowElement = row;
            RowInfo = row?.RowInfo;
        }
    }

    public class GridDataCellElement : GridCellElement
    {
        public GridDataCellElement() { }
        public GridDataCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridHeaderCellElement : GridCellElement
    {
        public GridHeaderCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }

        /// <summary>A header cell's value is its column's header text.</summary>
        public override object Value { get { return ColumnInfo?.HeaderText; } }
    }

    public class GridCheckBoxCellElement : GridDataCellElement
    {
        public GridCheckBoxCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridComboBoxCellElement : GridDataCellElement
    {
        public GridComboBoxCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridCommandCellElement : GridDataCellElement
    {
        public GridCommandCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
        public RadButtonElement CommandButton { get; } = new RadButtonElement();
    }

    public class GridHyperlinkCellElement : GridDataCellElement
    {
        public GridHyperlinkCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
        public LightVisualElement ContentElement { get; } = new LightVisualElement();
    }

    public class GridImageCellElement : GridDataCellElement
    {
        public GridImageCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridDecimalCellElement : GridDataCellElement
    {
        public GridDecimalCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridDateTimeCellElement : GridDataCellElement
    {
        public GridDateTimeCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridGroupContentCellElement : GridCellElement
    {
        public GridGroupContentCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridSummaryCellElement : GridCellElement
    {
        public GridSummaryCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridRowHeaderCellElement : GridCellElement
    {
        public GridRowHeaderCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    /// <summary>The element of a shown row, handed to RowFormatting.</summary>
    public class GridRowElement : LightVisualElement
    {
        public GridRowElement() { }
        public GridRowElement(GridViewRowInfo row) { RowInfo = row; }
        public GridViewRowInfo RowInfo { get; internal set; }
        public GridViewRowInfo Data { get { return RowInfo; } }
        public GridTableElement TableElement { get { return RowInfo?.ViewTemplate?.Grid?.TableElement; } }
        public bool IsCurrent { get { return RowInfo != null && RowInfo.IsCurrent; } }
        public bool IsSelected { get { return RowInfo != null && RowInfo.IsSelected; } }
    }

    public class GridDataRowElement : GridRowElement
    {
        public GridDataRowElement() { }
        public GridDataRowElement(GridViewRowInfo row) : base(row) { }
    }

    public class GridGroupHeaderRowElement : GridRowElement { }

    public class RadGridViewElement : LightVisualElement
    {
        internal RadGridView Owner { get; set; }
        public GridTableElement TableElement { get { return Owner?.TableElement; } }
        public GridViewTemplate Template { get { return Owner?.MasterTemplate; } }
        public GridViewEditManager EditorManager { get { return Owner?.EditorManager; } }
        public GridViewRowInfo CurrentRow { get { return Owner?.CurrentRow; } }
        public GridViewColumn CurrentColumn { get { return Owner?.CurrentColumn; } }
        public GridDataCellElement CurrentCell { get { return Owner?.CurrentCell; } }
    }

    /// <summary>The element that shows the rows; reaches the cells, scroll bars and row heights.</summary>
    public interface IRowView { }

    public class GridTableElement : LightVisualElement, IRowView
    {
        internal RadGridView Owner { get; set; }

        public int TableHeaderHeight { get { return Owner.View.ColumnHeadersHeight; } set { Owner.View.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; Owner.View.ColumnHeadersHeight = Math.Max(4, value); } }
        public int RowHeight { get { return Owner.View.RowTemplate.Height; } set { Owner.View.RowTemplate.Height = Math.Max(2, value); Owner.SyncRows(); } }
        public int GroupHeaderHeight { get; set; }
        public RadScrollBarElement VScrollBar { get { return Owner.ScrollBar(true); } }
        public RadScrollBarElement HScrollBar { get { return Owner.ScrollBar(false); } }
        public GridViewInfo ViewInfo { get { return Owner.MasterTemplate.MasterViewInfo; } }
        public GridViewTemplate ViewTemplate { get { return Owner.MasterTemplate; } }
        public Color AlternatingRowColor { get; set; }
        public int CellSpacing { get; set; }
        public int RowSpacing { get; set; }
        public bool ShowSelfReferenceLines { get; set; }

        public GridCellElement GetCellElement(GridViewRowInfo row, GridViewColumn column)
        {
            if (row == null || column == null)
            {
                return null;
            }
            return Owner.MakeCellElement(row, column);
        }

        public void ScrollToRow(GridViewRowInfo row)
        {
            Owner.ScrollToRow(row);
        }

        public void ScrollToRow(int index)
        {
            if (index >= 0 && index < Owner.Rows.Count)
            {
                Owner.ScrollToRow(Owner.Rows[index]);
            }
        }

        /// <summary>
        /// This does nothing in this stub. Telerik's GridTableElement scrolls horizontally until
        /// the given column is in view.
        /// </summary>
        public void ScrollToColumn(GridViewColumn column) { }
        public void BeginUpdate() { Owner.BeginUpdate(); }
        public void EndUpdate() { Owner.EndUpdate(); }
        public void EndUpdate(bool notify) { Owner.EndUpdate(); }
        public void Update(GridUINotifyAction action) { Owner.InvalidateView(); }
        /// <summary>
        /// A new row element is built on every call, so two calls for the same row give two
        /// different objects. In Telerik, this returns the element that shows the row, or null when
        /// the row is not visible.
        /// </summary>
        public GridRowElement GetRowElement(GridViewRowInfo row) { return new GridDataRowElement(row); }
    }

    public enum GridUINotifyAction { Reset, DataChanged, StateChanged, RowHeightChanged, ColumnWidthChanged, ResetView }

    /// <summary>Moves the current row and column.</summary>
    public class GridNavigator
    {
        private readonly RadGridView grid;

        internal GridNavigator(RadGridView grid)
        {
            this.grid = grid;
        }

        private bool Go(int index)
        {
            if (index < 0 || index >= grid.Rows.Count)
            {
                return false;
            }
            grid.CurrentRow = grid.Rows[index];
            return true;
        }

        public bool SelectRow(GridViewRowInfo row) { grid.CurrentRow = row; return row != null; }
        public bool SelectNextRow(int step) { return Go((grid.CurrentRow?.Index ?? -1) + step); }
        public bool SelectPreviousRow(int step) { return Go((grid.CurrentRow?.Index ?? grid.Rows.Count) - step); }
        public bool SelectFirstRow() { return Go(0); }
        public bool SelectLastRow() { return Go(grid.Rows.Count - 1); }
        public bool SelectNextColumn() { return grid.MoveColumn(1); }
        public bool SelectPreviousColumn() { return grid.MoveColumn(-1); }
        public void ClearSelection() { grid.ClearSelection(); }
        public void SelectAll() { grid.View.SelectAll(); }
    }

    #endregion

    #region Editors

    public interface IInputEditor
    {
        object Value { get; set; }
        bool IsModified { get; }
        void BeginEdit();
        bool EndEdit();
    }

    /// <summary>Editor shown in a grid cell; its value is the editing cell's value.</summary>
    public class BaseInputEditor : IInputEditor
    {
        internal Control EditingControl { get; set; }
        internal RadGridView Grid { get; set; }

        /// <summary>
        /// Every editor without its own override, including RadDateTimeEditor and
        /// RadCheckBoxEditor, yields the editing control's Text, which is a string. Telerik's date
        /// editor gives a DateTime value instead.
        /// </summary>
        public virtual object Value
        {
            get { return EditingControl != null ? EditingControl.Text : null; }
            set { if (EditingControl != null) { EditingControl.Text = Convert.ToString(value); } }
        }

        public bool IsModified { get; internal set; }
        public RadElement OwnerElement { get; internal set; }
        public virtual Type DataType { get; set; }
        public RadElement EditorElement0 { get; set; }

        public virtual void BeginEdit() { }
        public virtual bool EndEdit() { Grid?.EndEdit(); return true; }
        public virtual bool Validate() { return true; }
    }

    public class RadTextBoxEditorElement : RadTextBoxElement
    {
        public RadTextBoxEditorElement() { }
        internal RadTextBoxEditorElement(TextBox box) : base(box) { }
    }

    public class RadTextBoxEditor : BaseInputEditor
    {
        private RadTextBoxEditorElement element;

        public RadTextBoxEditorElement EditorElement
        {
            get { return element ?? (element = EditingControl is TextBox box ? new RadTextBoxEditorElement(box) : new RadTextBoxEditorElement()); }
        }

        /// <summary>
        /// Multiline and MaxLength are only stored and are never applied to the editing text box.
        /// In Telerik, the text box editor uses them to allow several lines and to limit the input
        /// length.
        /// </summary>
        public bool Multiline { get; set; }
        public int MaxLength { get; set; }
    }

    public class GridSpinEditorElement : RadTextBoxEditorElement
    {
        public GridSpinEditorElement() { }
        internal GridSpinEditorElement(TextBox box) : base(box) { }
        /// <summary>
        /// MinValue, MaxValue and DecimalPlaces are only stored, so the entered value is never
        /// clamped or rounded. Telerik's spin editor keeps its value within these limits and shows
        /// it with the set number of decimal places.
        /// </summary>
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public int DecimalPlaces { get; set; }
    }

    public class GridSpinEditor : BaseInputEditor
    {
        private GridSpinEditorElement element;

        public GridSpinEditorElement EditorElement
        {
            get { return element ?? (element = EditingControl is TextBox box ? new GridSpinEditorElement(box) : new GridSpinEditorElement()); }
        }
    }

    public class RadDropDownListEditorElement : RadDropDownListElement
    {
    }

    public class RadDropDownListEditor : BaseInputEditor
    {
        private readonly RadDropDownListEditorElement element = new RadDropDownListEditorElement();

        public RadDropDownListEditorElement EditorElement { get { return element; } }

        public override object Value
        {
            get { return element.SelectedValue ?? base.Value; }
            set { element.SelectedValue = value; }
        }
    }

    public class RadDateTimeEditor : BaseInputEditor { }

    public class RadCheckBoxEditor : BaseInputEditor { }

    public class GridViewEditManager
    {
        internal RadGridView Grid { get; set; }
        public IInputEditor ActiveEditor { get { return Grid?.ActiveEditor; } }
        public bool IsInEditMode { get { return Grid != null && Grid.IsInEditMode; } }
        public bool BeginEdit() { return Grid != null && Grid.BeginEdit(); }
        public bool EndEdit() { return Grid == null || Grid.EndEdit(); }
        public bool CancelEdit() { return Grid == null || Grid.CancelEdit(); }
    }

    public class PopupEditorElement : RadDropDownListElement { }

    #endregion
}
