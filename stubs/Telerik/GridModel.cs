// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    #region Enumerations

    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum SystemRowPosition { Top, Bottom }
    public enum GridViewSelectionMode { FullRowSelect, CellSelect }
    public enum GridViewTimeFilteringMode { All, Date, Time, DateTime }
    public enum GridAggregateFunction { None, Count, Sum, Avg, Max, Min, First, Last, Var, StdDev }
    public enum HyperlinkOpenArea { Cell, Text }
    public enum HyperlinkOpenAction { None, SingleClick, DoubleClick }
    public enum BestFitColumnMode { None, AllCells, DisplayedCells, HeaderCells, DisplayedDataCells, SummaryRowCells, FilterCells }
    public enum RadGridViewNewRowEnterKeyMode { None, EnterMovesToNextCell, EnterMovesToLastAddedRow, EnterMovesToNextRow }
    public enum RadGridViewEnterKeyMode { None, EnterMovesToNextCell, EnterMovesToNextRow, EnterMovesToLastAddedRow }
    public enum PinnedColumnPosition { None, Left, Right }
    public enum RadSortOrder { None, Ascending, Descending }
    public enum GridViewClipboardCopyMode { Disable, EnableWithoutHeaderText, EnableAlwaysIncludeHeaderText }
    public enum ScrollState { AutoHide, AlwaysShow, AlwaysHide }
    public enum GridViewColumnFormat { }

    #endregion

    #region Styles

    /// <summary>Style of one cell: its colours and font are used when the grid draws the cell; a changed value redraws the cell's row.</summary>
    public class GridViewCellStyle
    {
        private Color foreColor;
        private Color backColor;
        private Color backColor2;
        private Font font;
        private bool customizeFill;
        private bool customizeBorder;
        private bool drawFill;
        private bool drawBorder;
        private Color borderColor;
        private Color borderTopColor;
        private Color borderBottomColor;
        private Color borderLeftColor;
        private Color borderRightColor;
        private BorderBoxStyle borderBoxStyle;
        private GradientStyles gradientStyle;
        private int numberOfColors;
        private float borderWidth;

        /// <summary>Called when a value changes (the cell's row is redrawn).</summary>
        internal Action Changed { get; set; }

        public Color ForeColor { get { return foreColor; } set { Set(ref foreColor, value); } }
        public Color BackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color BackColor2 { get { return backColor2; } set { Set(ref backColor2, value); } }
        public Font Font { get { return font; } set { Set(ref font, value); } }
        public bool CustomizeFill { get { return customizeFill; } set { Set(ref customizeFill, value); } }
        public bool CustomizeBorder { get { return customizeBorder; } set { Set(ref customizeBorder, value); } }
        public bool DrawFill { get { return drawFill; } set { Set(ref drawFill, value); } }
        public bool DrawBorder { get { return drawBorder; } set { Set(ref drawBorder, value); } }
        public Color BorderColor { get { return borderColor; } set { Set(ref borderColor, value); } }
        public Color BorderTopColor { get { return borderTopColor; } set { Set(ref borderTopColor, value); } }
        public Color BorderBottomColor { get { return borderBottomColor; } set { Set(ref borderBottomColor, value); } }
        public Color BorderLeftColor { get { return borderLeftColor; } set { Set(ref borderLeftColor, value); } }
        public Color BorderRightColor { get { return borderRightColor; } set { Set(ref borderRightColor, value); } }
        public BorderBoxStyle BorderBoxStyle { get { return borderBoxStyle; } set { Set(ref borderBoxStyle, value); } }
        public GradientStyles GradientStyle { get { return gradientStyle; } set { Set(ref gradientStyle, value); } }
        public int NumberOfColors { get { return numberOfColors; } set { Set(ref numberOfColors, value); } }
        public float BorderWidth { get { return borderWidth; } set { Set(ref borderWidth, value); } }

        internal bool IsSet { get { return !ForeColor.IsEmpty || !BackColor.IsEmpty || Font != null; } }

        private void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            Changed?.Invoke();
        }
    }

    #endregion

    #region Columns

    /// <summary>A column: name, header, bound field and display settings.</summary>
    public class GridViewColumn : INotifyPropertyChanged
    {
        private string name = string.Empty;
        private string headerText = string.Empty;
        private string fieldName = string.Empty;
        private int width = 100;
        private bool isVisible = true;
        private bool readOnly;

        public event PropertyChangedEventHandler PropertyChanged;

        internal GridViewTemplate Owner { get; set; }

        public GridViewTemplate OwnerTemplate { get { return Owner; } }

        protected void Changed(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
            Owner?.ColumnChanged(this);
        }

        public string Name { get { return name; } set { name = value ?? string.Empty; Changed("Name"); } }
        public string HeaderText { get { return headerText; } set { headerText = value ?? string.Empty; Changed("HeaderText"); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; Changed("FieldName"); } }
        public int Width { get { return width; } set { width = value; Changed("Width"); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public bool IsVisible { get { return isVisible; } set { isVisible = value; Changed("IsVisible"); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed("ReadOnly"); } }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment HeaderTextAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool AllowResize { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowHide { get; set; } = true;
        public bool AllowReorder { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFiltering { get; set; } = true;
        public bool IsAutoGenerated { get; set; }
        public bool IsPinned { get; set; }
        public PinnedColumnPosition PinPosition { get; set; }
        public RadSortOrder SortOrder { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public bool WrapText { get; set; }
        public bool StretchVertically { get; set; }
        public bool IsCurrent { get; set; }
        public object Tag { get; set; }
        public Image HeaderImage { get; set; }
        public bool Multiline { get; set; }
        public int MaxLength { get; set; }
        public bool AutoSizeMode { get; set; }
        /// <summary>
        /// IsGrouped is always false in this stub, whereas Telerik reports true while the column is
        /// part of the template's grouping.
        /// </summary>
        public bool IsGrouped { get { return false; } }

        public int Index { get { return Owner != null ? Owner.Columns.IndexOf(this as GridViewDataColumn) : -1; } }

        public virtual Type GetCellType(GridViewRowInfo row)
        {
            return typeof(GridDataCellElement);
        }

        public void BestFit()
        {
            Owner?.Grid?.BestFitColumn(this);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { Name = fieldName; FieldName = fieldName; HeaderText = fieldName; }
        public GridViewDataColumn(string uniqueName, string fieldName) { Name = uniqueName; FieldName = fieldName; HeaderText = fieldName; }

        public Type DataType { get; set; } = typeof(string);
        public string FormatString { get; set; } = string.Empty;
        public bool EnableExpressionEditor { get; set; }
        public string Expression { get; set; }
        public object DataSourceNullValue { get; set; }
        public TypeConverter DataTypeConverter { get; set; }
        public System.Globalization.CultureInfo FormatInfo { get; set; }
        public bool ExcelExportType { get; set; }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewTextBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public CharacterCasing CharacterCasing { get; set; }
        public bool AcceptsReturn { get; set; }
        public bool AcceptsTab { get; set; }
    }

    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() { DataType = typeof(decimal); }
        public GridViewDecimalColumn(string fieldName) : base(fieldName) { DataType = typeof(decimal); }
        public GridViewDecimalColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(decimal); }
        public GridViewDecimalColumn(Type dataType, string fieldName) : base(fieldName) { DataType = dataType; }
        public int DecimalPlaces { get; set; } = 2;
        public decimal Maximum { get; set; } = decimal.MaxValue;
        public decimal Minimum { get; set; } = decimal.MinValue;
        public decimal Step { get; set; } = 1;
        public bool ShowUpDownButtons { get; set; } = true;
        public bool ThousandsSeparator { get; set; }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(bool); }
        public bool EnableHeaderCheckBox { get; set; }
        public bool ThreeState { get; set; }
    }

    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public GridViewComboBoxColumn() { }
        public GridViewComboBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewComboBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public RadDropDownStyle DropDownStyle { get; set; } = RadDropDownStyle.DropDownList;
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public bool SyncSelectionWithText { get; set; }
        public bool DisplayMemberSort { get; set; }

        /// <summary>The text shown for a value: the display member of the matching row of the data source, none when no row matches.</summary>
        public object GetLookupValue(object cellValue)
        {
            IList list = DataSource == null ? null : DataBinding.GetList(DataSource);
            if (list == null || cellValue == null || string.IsNullOrEmpty(ValueMember))
            {
                return cellValue;
            }
            PropertyDescriptorCollection props = DataBinding.GetProperties(DataSource);
            PropertyDescriptor valuePd = props.Find(ValueMember, true);
            PropertyDescriptor displayPd = string.IsNullOrEmpty(DisplayMember) ? null : props.Find(DisplayMember, true);
            if (valuePd == null)
            {
                return cellValue;
            }
            foreach (object row in list)
            {
                object v = valuePd.GetValue(row);
                if (Equals(v, cellValue) || Convert.ToString(v) == Convert.ToString(cellValue))
                {
                    return displayPd != null ? displayPd.GetValue(row) : v;
                }
            }
            return null;
        }
    }

    public class GridViewMultiComboBoxColumn : GridViewComboBoxColumn { }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() { DataType = typeof(DateTime); }
        public GridViewDateTimeColumn(string fieldName) : base(fieldName) { DataType = typeof(DateTime); }
        public GridViewDateTimeColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(DateTime); }
        public DateTimePickerFormat Format { get; set; } = DateTimePickerFormat.Short;
        public string CustomFormat { get; set; }
        public GridViewTimeFilteringMode FilteringMode { get; set; }
        public DateTimeKind DateTimeKind { get; set; }
    }

    public class GridViewHyperlinkColumn : GridViewDataColumn
    {
        public GridViewHyperlinkColumn() { }
        public GridViewHyperlinkColumn(string fieldName) : base(fieldName) { }
        public HyperlinkOpenAction HyperlinkOpenAction { get; set; }
        public HyperlinkOpenArea HyperlinkOpenArea { get; set; }
    }

    public class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() { DataType = typeof(Image); }
        public GridViewImageColumn(string fieldName) : base(fieldName) { DataType = typeof(Image); }
        public GridViewImageColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(Image); }
        public ContentAlignment ImageAlignment { get; set; }
    }

    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() { }
        public GridViewCommandColumn(string fieldName) : base(fieldName) { }
        public GridViewCommandColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public string DefaultText { get; set; }
        public bool UseDefaultText { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
    }

    public class GridViewIndentColumn : GridViewColumn { }

    public class GridViewRowHeaderColumn : GridViewColumn { }

    /// <summary>Columns of a template.</summary>
    public class GridViewColumnCollection : IList<GridViewDataColumn>, IList
    {
        private readonly List<GridViewDataColumn> list = new List<GridViewDataColumn>();
        private readonly GridViewTemplate owner;

        internal GridViewColumnCollection(GridViewTemplate owner)
        {
            this.owner = owner;
        }

        internal List<GridViewDataColumn> Inner { get { return list; } }
        public int Count { get { return list.Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }

        public GridViewDataColumn this[int index] { get { return list[index]; } set { list[index] = value; value.Owner = owner; owner.ColumnsChanged(); } }

        /// <summary>The column of this name, or null.</summary>
        public GridViewDataColumn this[string name] { get { return list.FirstOrDefault(c => c.Name == name) ?? list.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); } }

        object IList.this[int index] { get { return list[index]; } set { this[index] = (GridViewDataColumn)value; } }

        public void Add(GridViewDataColumn column) { column.Owner = owner; list.Add(column); owner.ColumnsChanged(); }
        public GridViewDataColumn Add(string name) { GridViewTextBoxColumn c = new GridViewTextBoxColumn(name); Add(c); return c; }
        public GridViewDataColumn Add(string name, string headerText) { GridViewTextBoxColumn c = new GridViewTextBoxColumn(name) { HeaderText = headerText }; Add(c); return c; }
        public GridViewDataColumn Add(string name, string headerText, string fieldName) { GridViewTextBoxColumn c = new GridViewTextBoxColumn(name, fieldName) { HeaderText = headerText }; Add(c); return c; }
        public void AddRange(params GridViewDataColumn[] columns) { foreach (GridViewDataColumn c in columns) { c.Owner = owner; list.Add(c); } owner.ColumnsChanged(); }
        public void Insert(int index, GridViewDataColumn column) { column.Owner = owner; list.Insert(index, column); owner.ColumnsChanged(); }
        public bool Remove(GridViewDataColumn column) { bool r = list.Remove(column); owner.ColumnsChanged(); return r; }
        public bool Remove(string name) { GridViewDataColumn c = this[name]; return c != null && Remove(c); }
        public void RemoveAt(int index) { list.RemoveAt(index); owner.ColumnsChanged(); }
        public void Clear() { list.Clear(); owner.ColumnsChanged(); }
        public bool Contains(GridViewDataColumn column) { return list.Contains(column); }
        public bool Contains(string name) { return this[name] != null; }
        public int IndexOf(GridViewDataColumn column) { return list.IndexOf(column); }
        public int IndexOf(string name) { GridViewDataColumn c = this[name]; return c == null ? -1 : list.IndexOf(c); }
        public void Move(int oldIndex, int newIndex) { GridViewDataColumn c = list[oldIndex]; list.RemoveAt(oldIndex); list.Insert(newIndex, c); owner.ColumnsChanged(); }
        public GridViewDataColumn GetColumnByFieldName(string fieldName) { return list.FirstOrDefault(c => c.FieldName == fieldName); }
        public GridViewDataColumn[] GetColumnByFieldName(string fieldName, bool all) { return list.Where(c => c.FieldName == fieldName).ToArray(); }
        /// <summary>
        /// BeginUpdate does nothing in this stub, so every Add, Remove or Move in between still
        /// calls ColumnsChanged at once. Telerik instead suspends change notifications until
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { owner.ColumnsChanged(); }
        public void CopyTo(GridViewDataColumn[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
        public IEnumerator<GridViewDataColumn> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        int IList.Add(object value) { Add((GridViewDataColumn)value); return list.Count - 1; }
        bool IList.Contains(object value) { return list.Contains(value as GridViewDataColumn); }
        int IList.IndexOf(object value) { return list.IndexOf(value as GridViewDataColumn); }
        void IList.Insert(int index, object value) { Insert(index, (GridViewDataColumn)value); }
        void IList.Remove(object value) { Remove((GridViewDataColumn)value); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
    }

    #endregion

    #region Rows and cells

    /// <summary>A cell: reads and writes the row's value for its column.</summary>
    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo row;
        private readonly GridViewColumn column;
        private GridViewCellStyle style;
        private bool readOnly;

        internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column)
        {
            this.row = row;
            this.column = column;
        }

        public GridViewRowInfo RowInfo { get { return row; } }
        public GridViewColumn ColumnInfo { get { return column; } }
        public GridViewTemplate ViewTemplate { get { return row.ViewTemplate; } }
        public object Tag { get; set; }
        public string ErrorText { get; set; }
        public bool IsSelected { get; set; }
        public bool HasStyle { get { return style != null; } }
        public GridViewCellStyle Style
        {
            get
            {
                if (style == null)
                {
                    style = new GridViewCellStyle();
                    style.Changed = () => row.ViewTemplate?.Grid?.InvalidateRow(row);
                }
                return style;
            }
        }
        internal GridViewCellStyle StyleOrNull { get { return style; } }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; row.ViewTemplate?.Grid?.CellReadOnlyChanged(this); }
        }

        public object Value
        {
            get { return row.GetValue(column); }
            set { row.SetValue(column, value, true); }
        }

        public void BeginEdit() { row.ViewTemplate?.Grid?.BeginEditCell(this); }
        public void EnsureVisible() { row.EnsureVisible(); }
    }

    public class GridViewHyperlinkCellInfo : GridViewCellInfo
    {
        internal GridViewHyperlinkCellInfo(GridViewRowInfo row, GridViewColumn column) : base(row, column) { }
        public bool Visited { get; set; }
    }

    /// <summary>Cells of a row, by column index or name.</summary>
    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly GridViewRowInfo row;
        private readonly Dictionary<GridViewColumn, GridViewCellInfo> cells = new Dictionary<GridViewColumn, GridViewCellInfo>();

        internal GridViewCellInfoCollection(GridViewRowInfo row)
        {
            this.row = row;
        }

        private GridViewCellInfo For(GridViewColumn column)
        {
            GridViewCellInfo cell;
            if (!cells.TryGetValue(column, out cell))
            {
                cell = column is GridViewHyperlinkColumn ? new GridViewHyperlinkCellInfo(row, column) : new GridViewCellInfo(row, column);
                cells[column] = cell;
            }
            return cell;
        }

        internal GridViewCellInfo Existing(GridViewColumn column)
        {
            GridViewCellInfo cell;
            return cells.TryGetValue(column, out cell) ? cell : null;
        }

        public GridViewCellInfo this[int index]
        {
            get { return For(row.ViewTemplate.Columns[index]); }
        }

        /// <summary>The cell of the column of this name, or null when there is no such column.</summary>
        public GridViewCellInfo this[string name]
        {
            get
            {
                GridViewColumn c = row.ViewTemplate.Columns[name];
                return c == null ? null : For(c);
            }
        }

        public GridViewCellInfo this[GridViewColumn column] { get { return For(column); } }

        public int Count { get { return row.ViewTemplate.Columns.Count; } }

        public IEnumerator<GridViewCellInfo> GetEnumerator()
        {
            return row.ViewTemplate.Columns.Select(c => For(c)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A row: its values (its own, or its bound data item's) and its state.</summary>
    public class GridViewRowInfo : INotifyPropertyChanged
    {
        private readonly Dictionary<GridViewColumn, object> values = new Dictionary<GridViewColumn, object>();
        private GridViewCellInfoCollection cells;
        private bool isVisible = true;
        private int height = -1;

        public GridViewRowInfo() { }
        public GridViewRowInfo(GridViewInfo viewInfo) { ViewTemplate = viewInfo?.ViewTemplate; }

        public event PropertyChangedEventHandler PropertyChanged;

        public GridViewTemplate ViewTemplate { get; internal set; }
        public GridViewInfo ViewInfo { get { return ViewTemplate?.MasterViewInfo; } }
        public GridViewCellInfoCollection Cells { get { return cells ?? (cells = new GridViewCellInfoCollection(this)); } }
        public object DataBoundItem { get; internal set; }
        public object Tag { get; set; }
        public bool AllowResize { get; set; } = true;
        public int MinHeight { get; set; }
        public int MaxHeight { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsPinned { get; set; }
        public bool IsAttached { get { return Index >= 0; } }
        /// <summary>
        /// Parent is always null in this stub, whereas Telerik gives the owning hierarchical parent
        /// of the row.
        /// </summary>
        public GridViewRowInfo Parent { get { return null; } }
        /// <summary>
        /// ChildRows is only a new empty list here and nothing in this file fills it. In Telerik it
        /// holds the child rows of hierarchy and group rows.
        /// </summary>
        public GridViewChildRowCollection ChildRows { get; } = new GridViewChildRowCollection();
        public string ErrorText { get; set; }
        public Type RowElementType { get; set; }
        /// <summary>
        /// HasChildRows always answers false in this stub, whereas Telerik answers true when the
        /// row has child rows.
        /// </summary>
        public bool HasChildRows() { return false; }
        public GridViewGroupRowInfo Group { get; internal set; }

        public int Index { get { return ViewTemplate != null ? ViewTemplate.Rows.IndexOf(this) : -1; } }

        public int Height
        {
            get { return height < 0 ? (ViewTemplate?.Grid?.RowHeightOf(this) ?? 24) : height; }
            set { height = value; ViewTemplate?.Grid?.RowHeightChanged(this); }
        }

        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; ViewTemplate?.Grid?.RowVisibilityChanged(this); }
        }

        public bool IsSelected
        {
            get { return ViewTemplate?.Grid != null && ViewTemplate.Grid.IsRowSelected(this); }
            set { ViewTemplate?.Grid?.SelectRow(this, value); }
        }

        public bool IsCurrent
        {
            get { return ViewTemplate?.Grid != null && ViewTemplate.Grid.CurrentRow == this; }
            set { if (value && ViewTemplate?.Grid != null) { ViewTemplate.Grid.CurrentRow = this; } }
        }

        public void EnsureVisible()
        {
            ViewTemplate?.Grid?.ScrollToRow(this);
        }

        /// <summary>
        /// The expand argument is ignored here and this only scrolls to the row. Telerik also
        /// expands the row's parent rows and groups when expand is true.
        /// </summary>
        public void EnsureVisible(bool expand)
        {
            EnsureVisible();
        }

        public void Delete()
        {
            ViewTemplate?.Rows.Remove(this);
        }

        public void InvalidateRow()
        {
            ViewTemplate?.Grid?.InvalidateRow(this);
        }

        /// <summary>The row's value for a column: from the bound item when the column's field is one of its properties.</summary>
        internal object GetValue(GridViewColumn column)
        {
            if (DataBoundItem != null)
            {
                PropertyDescriptor pd = ViewTemplate?.FindProperty(DataBoundItem, column);
                if (pd != null)
                {
                    return pd.GetValue(DataBoundItem);
                }
            }
            object v;
            return values.TryGetValue(column, out v) ? v : null;
        }

        internal void SetValue(GridViewColumn column, object value, bool raise)
        {
            object old = GetValue(column);
            bool written = false;
            if (DataBoundItem != null)
            {
                PropertyDescriptor pd = ViewTemplate?.FindProperty(DataBoundItem, column);
                if (pd != null && !pd.IsReadOnly)
                {
                    object v = value;
                    if (v == null && DataBoundItem is System.Data.DataRowView)
                    {
                        v = DBNull.Value;
                    }
                    else if (v != null && !(v is DBNull))
                    {
                        Type target = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                        if (target != typeof(object) && !target.IsInstanceOfType(v) && v is IConvertible)
                        {
                            try
                            {
                                v = Convert.ChangeType(v, target);
                            }
                            catch (Exception)
                            {
                                if (v is string s && s.Length == 0)
                                {
                                    v = DBNull.Value;
                                }
                            }
                        }
                    }
                    pd.SetValue(DataBoundItem, v);
                    written = true;
                }
            }
            if (!written)
            {
                values[column] = value;
            }
            if (raise && !Equals(old, value))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(column.Name));
                ViewTemplate?.Grid?.CellValueSet(this, column, old);
            }
        }

        public override string ToString()
        {
            return GetType().FullName;
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo() { }
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    public class GridViewNewRowInfo : GridViewDataRowInfo
    {
        public GridViewNewRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    public class GridViewGroupRowInfo : GridViewRowInfo
    {
        public string HeaderText { get; set; }
        public DataGroup Group2 { get; set; }
    }

    public class GridViewHierarchyRowInfo : GridViewDataRowInfo { }
    public class GridViewTableHeaderRowInfo : GridViewRowInfo { }
    public class GridViewSummaryRowInfo : GridViewRowInfo { }
    public class GridViewFilteringRowInfo : GridViewRowInfo { }

    public class GridViewChildRowCollection : List<GridViewRowInfo> { }

    /// <summary>Rows of a template.</summary>
    public class GridViewRowCollection : IList<GridViewRowInfo>, IList
    {
        private readonly List<GridViewRowInfo> list = new List<GridViewRowInfo>();
        private readonly GridViewTemplate owner;

        internal GridViewRowCollection(GridViewTemplate owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public object SyncRoot { get { return this; } }
        public bool IsSynchronized { get { return false; } }

        public GridViewRowInfo this[int index] { get { return list[index]; } set { list[index] = value; value.ViewTemplate = owner; owner.RowsChanged(); } }
        object IList.this[int index] { get { return list[index]; } set { this[index] = (GridViewRowInfo)value; } }

        internal List<GridViewRowInfo> Inner { get { return list; } }

        /// <summary>Adds an unbound row with these values, in column order.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            if (owner.BoundList != null)
            {
                throw new InvalidOperationException("Rows cannot be added to a grid that is bound to a data source.");
            }
            GridViewDataRowInfo row = new GridViewDataRowInfo();
            row.ViewTemplate = owner;
            if (values != null)
            {
                for (int i = 0; i < values.Length && i < owner.Columns.Count; i++)
                {
                    row.SetValue(owner.Columns[i], values[i], false);
                }
            }
            list.Add(row);
            owner.RowsChanged();
            owner.Grid?.RaiseRowsAdded(row);
            return row;
        }

        public void Add(GridViewRowInfo row)
        {
            row.ViewTemplate = owner;
            list.Add(row);
            owner.RowsChanged();
            owner.Grid?.RaiseRowsAdded(row);
        }

        public void AddRange(params GridViewRowInfo[] rows)
        {
            foreach (GridViewRowInfo row in rows)
            {
                row.ViewTemplate = owner;
                list.Add(row);
            }
            owner.RowsChanged();
        }

        public GridViewRowInfo AddNew()
        {
            if (owner.BoundList != null && owner.BoundList is IBindingList bl && bl.AllowNew)
            {
                object item = bl.AddNew();
                if (item is IEditableObject eo)
                {
                    eo.EndEdit();
                }
                return list.FirstOrDefault(r => r.DataBoundItem == item) ?? (list.Count > 0 ? list[list.Count - 1] : null);
            }
            return Add();
        }

        public GridViewDataRowInfo NewRow()
        {
            return new GridViewDataRowInfo { ViewTemplate = owner };
        }

        public void Insert(int index, GridViewRowInfo row)
        {
            row.ViewTemplate = owner;
            list.Insert(index, row);
            owner.RowsChanged();
        }

        public bool Remove(GridViewRowInfo row)
        {
            int index = list.IndexOf(row);
            if (index < 0)
            {
                return false;
            }
            RemoveAt(index);
            return true;
        }

        /// <summary>Removes a row; a bound row is removed from its data source too.</summary>
        public void RemoveAt(int index)
        {
            GridViewRowInfo row = list[index];
            if (row.DataBoundItem != null && owner.BoundList != null)
            {
                owner.RemoveBoundItem(row.DataBoundItem);
                return;
            }
            list.RemoveAt(index);
            owner.RowsChanged();
        }

        public void Clear()
        {
            if (owner.BoundList != null)
            {
                return;
            }
            list.Clear();
            owner.RowsChanged();
        }

        public void Move(int oldIndex, int newIndex)
        {
            GridViewRowInfo row = list[oldIndex];
            list.RemoveAt(oldIndex);
            list.Insert(Math.Max(0, Math.Min(newIndex, list.Count)), row);
            owner.RowsChanged();
        }

        public bool Contains(GridViewRowInfo row) { return list.Contains(row); }
        public int IndexOf(GridViewRowInfo row) { return list.IndexOf(row); }
        public void CopyTo(GridViewRowInfo[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
        public void BeginUpdate() { owner.Grid?.BeginUpdate(); }
        public void EndUpdate() { owner.Grid?.EndUpdate(); }
        public IEnumerator<GridViewRowInfo> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        int IList.Add(object value) { Add((GridViewRowInfo)value); return list.Count - 1; }
        bool IList.Contains(object value) { return list.Contains(value as GridViewRowInfo); }
        int IList.IndexOf(object value) { return list.IndexOf(value as GridViewRowInfo); }
        void IList.Insert(int index, object value) { Insert(index, (GridViewRowInfo)value); }
        void IList.Remove(object value) { Remove((GridViewRowInfo)value); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
    }

    public class GridViewSelectedRowsCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly List<GridViewRowInfo> rows;

        internal GridViewSelectedRowsCollection(IEnumerable<GridViewRowInfo> rows)
        {
            this.rows = rows.ToList();
        }

        public int Count { get { return rows.Count; } }
        public GridViewRowInfo this[int index] { get { return rows[index]; } }
        public bool Contains(GridViewRowInfo row) { return rows.Contains(row); }
        public IEnumerator<GridViewRowInfo> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GridViewSelectedCellsCollection : List<GridViewCellInfo> { }

    #endregion

    #region Summary rows, groups, view definitions

    public class GridViewSummaryItem
    {
        public GridViewSummaryItem() { }
        public GridViewSummaryItem(string name, string formatString, GridAggregateFunction aggregate) { Name = name; FormatString = formatString; Aggregate = aggregate; }
        public string Name { get; set; }
        public string FormatString { get; set; }
        public GridAggregateFunction Aggregate { get; set; }
        public string AggregateExpression { get; set; }
    }

    public class GridViewSummaryRowItem : List<GridViewSummaryItem>
    {
        public GridViewSummaryRowItem() { }
        public GridViewSummaryRowItem(GridViewSummaryItem[] items) : base(items) { }
    }

    /// <summary>Summary rows of a grid; the grid rebuilds its footer when rows come or go.</summary>
    public class GridViewSummaryRowItemCollection : System.Collections.ObjectModel.Collection<GridViewSummaryRowItem>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, GridViewSummaryRowItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, GridViewSummaryRowItem item)
        {
            base.SetItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DataGroup : List<GridViewRowInfo>
    {
        public object Key { get; set; }
        public string Header { get; set; }
        public bool IsExpanded { get; set; } = true;

        /// <summary>
        /// Expand and Collapse only flip the IsExpanded flag in this stub. Telerik's groups also
        /// show or hide their rows in the grid.
        /// </summary>
        public void Expand()
        {
            IsExpanded = true;
        }

        public void Collapse()
        {
            IsExpanded = false;
        }
    }

    public class DataGroupCollection : List<DataGroup> { }

    public class GroupCollection : List<DataGroup> { }

    public class ViewDefinition { }
    public interface IGridViewDefinition { }

    public class TableViewDefinition : ViewDefinition, IGridViewDefinition { }

    public class ColumnGroupsViewDefinition : ViewDefinition, IGridViewDefinition
    {
        public GridViewColumnGroupCollection ColumnGroups { get; } = new GridViewColumnGroupCollection();
    }

    public class GridViewColumnGroup
    {
        public GridViewColumnGroup() { }
        public GridViewColumnGroup(string text) { Text = text; }
        public GridViewColumnGroup(string text, string name) { Text = text; Name = name; }
        public string Text { get; set; }
        public string Name { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool IsPinned { get; set; }
        public GridViewColumnGroupRowCollection Rows { get; } = new GridViewColumnGroupRowCollection();
        public GridViewColumnGroupCollection Groups { get; } = new GridViewColumnGroupCollection();
    }

    public class GridViewColumnGroupCollection : List<GridViewColumnGroup> { }

    public class GridViewColumnGroupRow
    {
        public List<GridViewColumn> Columns { get; } = new List<GridViewColumn>();
        public List<string> ColumnNames { get; } = new List<string>();
        public int MinHeight { get; set; }
    }

    public class GridViewColumnGroupRowCollection : List<GridViewColumnGroupRow> { }

    public class RelationBinding
    {
        public RelationBinding() { }
        public RelationBinding(object dataSource, string dataMember) { DataSource = dataSource; DataMember = dataMember; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }

    public class GridViewRelation
    {
        public GridViewRelation() { }
        public GridViewRelation(GridViewTemplate parent) { ParentTemplate = parent; }
        public GridViewRelation(GridViewTemplate parent, GridViewTemplate child) { ParentTemplate = parent; ChildTemplate = child; }
        public GridViewTemplate ParentTemplate { get; set; }
        public GridViewTemplate ChildTemplate { get; set; }
        public string RelationName { get; set; }
        public List<string> ParentColumnNames { get; } = new List<string>();
        public List<string> ChildColumnNames { get; } = new List<string>();
    }

    /// <summary>What a view shows: the template and its rows.</summary>
    public class GridViewInfo
    {
        internal GridViewInfo(GridViewTemplate template)
        {
            ViewTemplate = template;
        }

        public GridViewTemplate ViewTemplate { get; }
        public GridViewRowCollection Rows { get { return ViewTemplate.Rows; } }
        public GridViewRowInfo CurrentRow { get { return ViewTemplate.Grid?.CurrentRow; } }
    }

    #endregion
}
