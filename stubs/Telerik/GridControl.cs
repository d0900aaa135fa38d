// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    public enum FilterOperator { None, IsEqualTo, IsNotEqualTo, Contains, StartsWith, IsLike }

    public class SortDescriptor
    {
        public SortDescriptor() { }
        public SortDescriptor(string propertyName, ListSortDirection direction) { PropertyName = propertyName; Direction = direction; }
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public class SortDescriptorCollection : List<SortDescriptor>
    {
        public void Add(string propertyName, ListSortDirection direction) { Add(new SortDescriptor(propertyName, direction)); }
        public new void AddRange(IEnumerable<SortDescriptor> items) { base.AddRange(items); }
        public void AddRange(params SortDescriptor[] items) { base.AddRange(items); }
    }

    public class GroupDescriptor
    {
        public GroupDescriptor() { }
        public GroupDescriptor(string propertyName) { GroupNames.Add(new SortDescriptor(propertyName, ListSortDirection.Ascending)); }
        public SortDescriptorCollection GroupNames { get; } = new SortDescriptorCollection();
        public string Format { get; set; }
    }

    public class GroupDescriptorCollection : List<GroupDescriptor>
    {
        /// <summary>
        /// The direction argument is ignored and the new group always sorts ascending, whereas
        /// Telerik's Add sorts the group in the direction it is given.
        /// </summary>
        public void Add(string propertyName, ListSortDirection direction) { Add(new GroupDescriptor(propertyName)); }
    }

    public class FilterDescriptor
    {
        public FilterDescriptor() { }
        public FilterDescriptor(string propertyName, FilterOperator op, object value) { PropertyName = propertyName; Operator = op; Value = value; }
        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
    }

    public class FilterDescriptorCollection : List<FilterDescriptor>
    {
        /// <summary>
        /// In this stub the expression is only a stored string: it is neither built from the
        /// descriptors in the collection nor applied to the rows. In Telerik it is the filter
        /// expression composed from those descriptors.
        /// </summary>
        public string Expression { get; set; }
    }
}

namespace Telerik.WinControls.UI
{
    #region Event args

    public class GridViewCellEventArgsBase : EventArgs
    {
        public GridViewCellEventArgsBase(GridViewRowInfo row, GridViewColumn column)
        {
            Row = row;
            Column = column;
        }

        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex { get { return Row?.Index ?? -1; } }
        public int ColumnIndex { get { return Column?.Index ?? -1; } }
    }

    public class GridViewCellEventArgs : GridViewCellEventArgsBase
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, IInputEditor editor) : base(row, column) { ActiveEditor = editor; }
        public IInputEditor ActiveEditor { get; }
        public object Value { get { return Row != null && Column != null ? Row.GetValue(Column) : null; } }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewCellCancelEventArgs : CancelEventArgs
    {
        public GridViewCellCancelEventArgs(GridViewRowInfo row, GridViewColumn column, IInputEditor editor) { Row = row; Column = column; ActiveEditor = editor; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public IInputEditor ActiveEditor { get; }
        public int RowIndex { get { return Row?.Index ?? -1; } }
        public int ColumnIndex { get { return Column?.Index ?? -1; } }
    }

    public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);

    public class CellFormattingEventArgs : GridViewCellEventArgsBase
    {
        public CellFormattingEventArgs(GridCellElement element) : base(element.RowInfo, element.ColumnInfo) { CellElement = element; }
        public GridCellElement CellElement { get; }
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class RowFormattingEventArgs : EventArgs
    {
        public RowFormattingEventArgs(GridRowElement rowElement) { RowElement = rowElement; }
        public GridRowElement RowElement { get; }
    }

    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);

    public class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(GridViewRowInfo oldRow, GridViewRowInfo currentRow) { OldRow = oldRow; CurrentRow = currentRow; }
        public GridViewRowInfo OldRow { get; }
        public GridViewRowInfo CurrentRow { get; }
    }

    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);

    public class CurrentCellChangedEventArgs : EventArgs
    {
        public CurrentCellChangedEventArgs(GridViewCellInfo oldCell, GridViewCellInfo newCell) { OldCell = oldCell; NewCell = newCell; }
        public GridViewCellInfo OldCell { get; }
        public GridViewCellInfo NewCell { get; }
    }

    public delegate void CurrentCellChangedEventHandler(object sender, CurrentCellChangedEventArgs e);

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(object provider, RadDropDownMenu menu) { ContextMenuProvider = provider; ContextMenu = menu; }
        public object ContextMenuProvider { get; }
        public RadDropDownMenu ContextMenu { get; set; }
    }

    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    public class GridViewBindingCompleteEventArgs : EventArgs
    {
        public GridViewBindingCompleteEventArgs(ListChangedType type) { ListChangedType = type; }
        public ListChangedType ListChangedType { get; }
    }

    public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);

    public class GridViewCustomGroupingEventArgs : EventArgs
    {
        public GridViewCustomGroupingEventArgs(GridViewRowInfo row, int level) { Row = row; Level = level; }
        public GridViewRowInfo Row { get; }
        public int Level { get; }
        public object GroupKey { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GridViewCustomGroupingEventHandler(object sender, GridViewCustomGroupingEventArgs e);

    public class GridViewCustomSortingEventArgs : EventArgs
    {
        public GridViewRowInfo Row1 { get; set; }
        public GridViewRowInfo Row2 { get; set; }
        public int SortResult { get; set; }
        public bool Handled { get; set; }
    }

    public class GroupSummaryEvaluationEventArgs : EventArgs
    {
        public GroupSummaryEvaluationEventArgs(object value, object group, string formatString) { Value = value; Group = group; FormatString = formatString; }
        public object Value { get; set; }
        public object Group { get; }
        public string FormatString { get; set; }
        public GridViewSummaryItem SummaryItem { get; set; }
        public object Context { get; set; }
    }

    public delegate void GroupSummaryEvaluateEventHandler(object sender, GroupSummaryEvaluationEventArgs e);

    public class EditorRequiredEventArgs : EventArgs
    {
        public Type EditorType { get; set; }
        public IInputEditor Editor { get; set; }
    }

    public delegate void EditorRequiredEventHandler(object sender, EditorRequiredEventArgs e);

    public class GridViewCollectionChangedEventArgs : EventArgs
    {
        public GridViewCollectionChangedEventArgs(GridViewTemplate template) { GridViewTemplate = template; }
        public GridViewTemplate GridViewTemplate { get; }
    }

    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    public delegate void CellMouseMoveEventHandler(object sender, MouseEventArgs e);

    public delegate void CommandCellClickEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewRowEventArgs : EventArgs
    {
        public GridViewRowEventArgs(GridViewRowInfo row) { Row = row; }
        public GridViewRowInfo Row { get; }
    }

    public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);

    public class GridViewRowCancelEventArgs : CancelEventArgs
    {
        public GridViewRowCancelEventArgs(params GridViewRowInfo[] rows) { Rows = rows; }
        public GridViewRowInfo[] Rows { get; }
    }

    public delegate void GridViewRowCancelEventHandler(object sender, GridViewRowCancelEventArgs e);

    #endregion

    /// <summary>
    /// Grid: the rows and columns live in the master template; a DataGridView in virtual mode shows them,
    /// reads each cell's value from the row, writes edits back and raises the grid events.
    /// </summary>
    public class RadGridView : RadControl
    {
        private readonly DataGridView view = new DataGridView();
        private readonly MasterGridViewTemplate template = new MasterGridViewTemplate();
        private readonly GridTableElement tableElement = new GridTableElement();
        private readonly RadGridViewElement gridViewElement = new RadGridViewElement();
        private readonly GridViewEditManager editManager = new GridViewEditManager();
        private readonly List<GridViewDataColumn> shownColumns = new List<GridViewDataColumn>();
        private GridViewRowInfo currentRow;
        private GridViewColumn currentColumn;
        private BaseInputEditor activeEditor;
        private GridViewRowInfo editingRow;
        private int updateLevel;
        private bool syncing;
        private bool columnsDirty = true;
        private readonly Dictionary<GridViewRowInfo, Dictionary<GridViewColumn, GridCellElement>> cellElements = new Dictionary<GridViewRowInfo, Dictionary<GridViewColumn, GridCellElement>>();

        public RadGridView()
        {
            template.Grid = this;
            tableElement.Owner = this;
            gridViewElement.Owner = this;
            editManager.Grid = this;
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AutoGenerateColumns = false;
            view.RowHeadersWidth = 24;
            view.BackgroundColor = SystemColors.Window;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = false;
            view.EditMode = DataGridViewEditMode.EditOnEnter;
            Controls.Add(view);
            Painting.Forward(this, view, OnKeyDown, OnKeyPress, OnKeyUp, OnClick, OnDoubleClick, OnMouseDown, OnMouseUp);
            view.MouseClick += (s, e) => OnMouseClick(e);
            view.CellValueNeeded += OnCellValueNeeded;
            view.CellValuePushed += OnCellValuePushed;
            view.CellFormatting += OnViewCellFormatting;
            view.RowPrePaint += OnViewRowPrePaint;
            view.CurrentCellChanged += OnViewCurrentCellChanged;
            view.SelectionChanged += (s, e) => { if (!syncing) { SelectionChanged?.Invoke(this, EventArgs.Empty); } };
            view.CellClick += (s, e) => { if (e.RowIndex >= 0) { CellClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex)); } };
            view.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { CellDoubleClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex)); } };
            view.CellContentClick += OnViewCellContentClick;
            view.CellBeginEdit += OnViewCellBeginEdit;
            view.CellEndEdit += OnViewCellEndEdit;
            view.EditingControlShowing += OnViewEditingControlShowing;
            view.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell)
                {
                    view.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            view.DataError += (s, e) => { e.ThrowException = false; };
            view.CellMouseMove += OnViewCellMouseMove;
            view.ColumnWidthChanged += (s, e) =>
            {
                if (!syncing && e.Column.Tag is GridViewColumn c)
                {
                    syncing = true;
                    c.Width = e.Column.Width;
                    syncing = false;
                    if (summaryView != null && e.Column.Index < summaryView.Columns.Count)
                    {
                        summaryView.Columns[e.Column.Index].Width = e.Column.Width;
                    }
                }
            };
            view.MouseUp += OnViewMouseUp;
            template.SummaryRowsBottom.Changed += (s, e) => SyncSummary();
            view.Scroll += (s, e) =>
            {
                if (summaryView != null && e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    summaryView.HorizontalScrollingOffset = view.HorizontalScrollingOffset;
                }
            };
        }

        #region Summary footer

        private DataGridView summaryView;

        /// <summary>Shows the bottom summary rows under the grid: each item's aggregate over the visible rows, under its column.</summary>
        internal void SyncSummary()
        {
            if (template.SummaryRowsBottom.Count == 0)
            {
                if (summaryView != null)
                {
                    summaryView.Visible = false;
                }
                return;
            }
            if (summaryView == null)
            {
                summaryView = new DataGridView
                {
                    Dock = DockStyle.Bottom,
                    ReadOnly = true,
                    ColumnHeadersVisible = false,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    AllowUserToResizeRows = false,
                    AllowUserToResizeColumns = false,
                    ScrollBars = ScrollBars.None,
                    BackgroundColor = SystemColors.Control,
                    TabStop = false,
                };
                summaryView.DefaultCellStyle.BackColor = SystemColors.Control;
                summaryView.DefaultCellStyle.Font = new Font(view.Font, FontStyle.Bold);
                summaryView.SelectionChanged += (s, e) => summaryView.ClearSelection();
                Controls.Add(summaryView);
                view.BringToFront();
            }
            summaryView.Visible = true;
            summaryView.RowHeadersVisible = view.RowHeadersVisible;
            summaryView.RowHeadersWidth = view.RowHeadersWidth;
            summaryView.Columns.Clear();
            foreach (DataGridViewColumn vc in view.Columns)
            {
                summaryView.Columns.Add(new DataGridViewTextBoxColumn { Name = vc.Name, Width = vc.Width, Visible = vc.Visible, SortMode = DataGridViewColumnSortMode.NotSortable });
                summaryView.Columns[summaryView.Columns.Count - 1].DefaultCellStyle.Alignment = vc.DefaultCellStyle.Alignment;
            }
            summaryView.Rows.Clear();
            List<GridViewRowInfo> rows = Rows.Where(r => r.IsVisible).ToList();
            foreach (GridViewSummaryRowItem item in template.SummaryRowsBottom)
            {
                int index = summaryView.Rows.Add();
                for (int i = 0; i < shownColumns.Count && i < summaryView.Columns.Count; i++)
                {
                    GridViewDataColumn col = shownColumns[i];
                    string[] parts = item.Where(si => si.Name == col.Name).Select(si => SummaryText(si, col, rows)).ToArray();
                    summaryView.Rows[index].Cells[i].Value = string.Join(" ", parts);
                }
            }
            summaryView.Height = summaryView.Rows.Cast<DataGridViewRow>().Sum(r => r.Height) + 3;
            summaryView.HorizontalScrollingOffset = view.HorizontalScrollingOffset;
            summaryView.CurrentCell = null;
            summaryView.ClearSelection();
        }

        private static string SummaryText(GridViewSummaryItem item, GridViewDataColumn column, List<GridViewRowInfo> rows)
        {
            List<object> values = rows.Select(r => r.GetValue(column)).Where(v => v != null && !(v is DBNull)).ToList();
            object result;
            switch (item.Aggregate)
            {
                case GridAggregateFunction.Count:
                    result = rows.Count;
                    break;
                case GridAggregateFunction.First:
                    result = values.FirstOrDefault();
                    break;
                case GridAggregateFunction.Last:
                    result = values.LastOrDefault();
                    break;
                case GridAggregateFunction.None:
                    result = null;
                    break;
                default:
                    List<double> numbers = new List<double>();
                    foreach (object v in values)
                    {
                        double d;
                        if (double.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.CurrentCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out d))
                        {
                            numbers.Add(d);
                        }
                    }
                    result = Aggregate(item.Aggregate, numbers);
                    break;
            }
            string format = string.IsNullOrEmpty(item.FormatString) ? "{0}" : item.FormatString;
            return format.Contains("{0") ? string.Format(format, result) : format;
        }

        private static object Aggregate(GridAggregateFunction function, List<double> numbers)
        {
            if (numbers.Count == 0)
            {
                return function == GridAggregateFunction.Sum ? (object)0d : null;
            }
            double mean = numbers.Average();
            switch (function)
            {
                case GridAggregateFunction.Sum: return numbers.Sum();
                case GridAggregateFunction.Avg: return mean;
                case GridAggregateFunction.Max: return numbers.Max();
                case GridAggregateFunction.Min: return numbers.Min();
                case GridAggregateFunction.Var: return numbers.Count > 1 ? numbers.Sum(n => (n - mean) * (n - mean)) / (numbers.Count - 1) : 0d;
                case GridAggregateFunction.StdDev: return numbers.Count > 1 ? Math.Sqrt(numbers.Sum(n => (n - mean) * (n - mean)) / (numbers.Count - 1)) : 0d;
                default: return null;
            }
        }

        #endregion

        internal DataGridView View { get { return view; } }

        protected override void CreateChildItems(RadElement parent)
        {
            parent.Children.Add(gridViewElement);
        }

        #region Public surface

        public MasterGridViewTemplate MasterTemplate { get { return template; } }
        public GridViewInfo MasterView { get { return template.MasterViewInfo; } }
        public IRowView CurrentView { get { return tableElement; } }
        public GridViewRowCollection Rows { get { return template.Rows; } }
        public GridViewColumnCollection Columns { get { return template.Columns; } }
        public GridTableElement TableElement { get { return tableElement; } }
        public RadGridViewElement GridViewElement { get { return gridViewElement; } }
        public GridViewEditManager EditorManager { get { return editManager; } }
        public GridNavigator GridNavigator { get { return new GridNavigator(this); } }
        public SortDescriptorCollection SortDescriptors { get { return template.SortDescriptors; } }
        public GroupDescriptorCollection GroupDescriptors { get { return template.GroupDescriptors; } }
        public FilterDescriptorCollection FilterDescriptors { get { return template.FilterDescriptors; } }
        public GridViewSummaryRowItemCollection SummaryRowsBottom { get { return template.SummaryRowsBottom; } }
        public GridViewSummaryRowItemCollection SummaryRowsTop { get { return template.SummaryRowsTop; } }
        public GroupCollection Groups { get; } = new GroupCollection();
        public int RowCount { get { return Rows.Count; } }
        public int ColumnCount { get { return Columns.Count; } }
        public object DataSource { get { return template.DataSource; } set { template.DataSource = value; } }
        public string DataMember { get { return template.DataMember; } set { template.DataMember = value; } }
        public IInputEditor ActiveEditor { get { return activeEditor; } }
        public bool IsInEditMode { get { return view.IsCurrentCellInEditMode; } }

        public bool ReadOnly { get { return template.ReadOnly; } set { template.ReadOnly = value; } }
        public bool AllowAddNewRow { get { return template.AllowAddNewRow; } set { template.AllowAddNewRow = value; } }
        public bool AllowDeleteRow { get { return template.AllowDeleteRow; } set { template.AllowDeleteRow = value; } }
        public bool AllowEditRow { get { return template.AllowEditRow; } set { template.AllowEditRow = value; } }
        public bool AllowColumnReorder { get { return template.AllowColumnReorder; } set { template.AllowColumnReorder = value; } }
        public bool AllowColumnResize { get { return template.AllowColumnResize; } set { template.AllowColumnResize = value; view.AllowUserToResizeColumns = value; } }
        public bool AllowRowResize { get { return template.AllowRowResize; } set { template.AllowRowResize = value; view.AllowUserToResizeRows = value; } }
        public bool AllowCellContextMenu { get { return template.AllowCellContextMenu; } set { template.AllowCellContextMenu = value; } }
        public bool AllowColumnHeaderContextMenu { get { return template.AllowColumnHeaderContextMenu; } set { template.AllowColumnHeaderContextMenu = value; } }
        public bool AllowColumnChooser { get { return template.AllowColumnChooser; } set { template.AllowColumnChooser = value; } }
        public bool AutoGenerateColumns { get { return template.AutoGenerateColumns; } set { template.AutoGenerateColumns = value; } }
        public bool EnableSorting { get { return template.EnableSorting; } set { template.EnableSorting = value; } }
        public bool EnableGrouping { get { return template.EnableGrouping; } set { template.EnableGrouping = value; } }
        public bool EnableFiltering { get { return template.EnableFiltering; } set { template.EnableFiltering = value; } }
        public bool EnableCustomGrouping { get { return template.EnableCustomGrouping; } set { template.EnableCustomGrouping = value; } }
        public bool MultiSelect { get { return template.MultiSelect; } set { template.MultiSelect = value; view.MultiSelect = value; } }
        public bool ShowRowHeaderColumn { get { return template.ShowRowHeaderColumn; } set { template.ShowRowHeaderColumn = value; } }
        public bool ShowColumnHeaders { get { return template.ShowColumnHeaders; } set { template.ShowColumnHeaders = value; } }
        public bool ShowHeaderCellButtons { get { return template.ShowHeaderCellButtons; } set { template.ShowHeaderCellButtons = value; } }
        public bool ShowFilteringRow { get { return template.ShowFilteringRow; } set { template.ShowFilteringRow = value; } }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get { return template.AutoSizeColumnsMode; } set { template.AutoSizeColumnsMode = value; } }
        public GridViewSelectionMode SelectionMode
        {
            get { return template.SelectionMode; }
            set { template.SelectionMode = value; view.SelectionMode = value == GridViewSelectionMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect; }
        }
        public IGridViewDefinition ViewDefinition { get { return template.ViewDefinition; } set { template.ViewDefinition = value; } }
        /// <summary>
        /// From here on, the auto-properties are only stored and nothing in this class reads them.
        /// In Telerik they have visible effects: ShowGroupPanel shows the grouping panel,
        /// EnableAlternatingRowColor paints alternate rows, EnableHotTracking highlights the row
        /// under the mouse, and the Enter key modes change what Enter does.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool EnableHotTracking { get; set; }
        public bool ShowNoDataText { get; set; }
        public bool HideSelection { get; set; }
        public bool StandardTab { get { return view.StandardTab; } set { view.StandardTab = value; } }
        public bool EnableFastScrolling { get; set; }
        public bool EnableKineticScrolling { get; set; }
        public bool UseScrollbarsInHierarchy { get; set; }
        public bool AutoSizeRows { get; set; }
        public bool ShowCellErrors { get; set; }
        public bool ShowRowErrors { get; set; }
        public bool EnableAlternatingRowColor { get; set; }
        public bool BeginEditMode { get; set; }
        public RadGridViewNewRowEnterKeyMode NewRowEnterKeyMode { get; set; }
        public RadGridViewEnterKeyMode EnterKeyMode { get; set; }

        public GridViewRowInfo CurrentRow
        {
            get { return currentRow != null && currentRow.ViewTemplate == template && Rows.Contains(currentRow) ? currentRow : null; }
            set { SetCurrentRow(value, true); }
        }

        public GridViewColumn CurrentColumn
        {
            get { return currentColumn; }
            set { currentColumn = value; ShowCurrent(); }
        }

        public GridDataCellElement CurrentCell
        {
            get
            {
                GridViewRowInfo row = CurrentRow;
                GridViewColumn col = currentColumn ?? (Columns.Count > 0 ? Columns[0] : null);
                if (row == null || col == null)
                {
                    return null;
                }
                return (GridDataCellElement)MakeCellElement(row, col);
            }
        }

        public GridViewSelectedRowsCollection SelectedRows
        {
            get
            {
                HashSet<int> indexes = new HashSet<int>();
                foreach (DataGridViewRow r in view.SelectedRows)
                {
                    indexes.Add(r.Index);
                }
                foreach (DataGridViewCell c in view.SelectedCells)
                {
                    indexes.Add(c.RowIndex);
                }
                if (indexes.Count == 0 && CurrentRow != null && view.Rows.Count == 0)
                {
                    indexes.Add(CurrentRow.Index);
                }
                return new GridViewSelectedRowsCollection(indexes.Where(i => i >= 0 && i < Rows.Count).OrderBy(i => i).Select(i => Rows[i]));
            }
        }

        public GridViewSelectedCellsCollection SelectedCells
        {
            get
            {
                GridViewSelectedCellsCollection cells = new GridViewSelectedCellsCollection();
                foreach (DataGridViewCell c in view.SelectedCells)
                {
                    if (c.RowIndex >= 0 && c.RowIndex < Rows.Count && view.Columns[c.ColumnIndex].Tag is GridViewColumn col)
                    {
                        cells.Add(Rows[c.RowIndex].Cells[col]);
                    }
                }
                return cells;
            }
        }

        public event GridViewCellEventHandler CellValueChanged;
        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellEventHandler CellEndEdit;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event GridViewCellCancelEventHandler CellBeginEdit;
        public event CellFormattingEventHandler CellFormatting;
        /// <summary>
        /// Both events are raised together, with the same arguments, and only for data cells. In
        /// Telerik, ViewCellFormatting also comes for header, filter and summary cells.
        /// </summary>
        public event CellFormattingEventHandler ViewCellFormatting;
        public event RowFormattingEventHandler RowFormatting;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event CurrentRowChangedEventHandler CurrentRowChanged;
        public event CurrentCellChangedEventHandler CurrentCellChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler ValueChanged;
        public event ValueChangingEventHandler ValueChanging;
        public event CommandCellClickEventHandler CommandCellClick;
        public event GridViewBindingCompleteEventHandler DataBindingComplete;
        /// <summary>
        /// Nothing in this class ever raises this event, so custom grouping handlers never run
        /// here. In Telerik it is raised for each row when EnableCustomGrouping is on.
        /// </summary>
        public event GridViewCustomGroupingEventHandler CustomGrouping;
        /// <summary>
        /// Never raised in this stub. In Telerik it lets a handler change the value or format of
        /// each summary cell.
        /// </summary>
        public event GroupSummaryEvaluateEventHandler GroupSummaryEvaluate;
        /// <summary>
        /// Raised before each edit, but the handler's Editor and EditorType are never read. In
        /// Telerik, setting either one replaces the editor the grid uses.
        /// </summary>
        public event EditorRequiredEventHandler EditorRequired;
        /// <summary>
        /// Never raised in this stub, whereas Telerik raises it whenever the filter descriptors
        /// change.
        /// </summary>
        public event GridViewCollectionChangedEventHandler FilterChanged;
        public event CellMouseMoveEventHandler CellMouseMove;
        /// <summary>
        /// Never raised in this stub. Telerik raises UserAddedRow after a row is added through the
        /// new-row line, and UserDeletingRow before the user deletes rows.
        /// </summary>
        public event GridViewRowEventHandler UserAddedRow;
        public event GridViewRowCancelEventHandler UserDeletingRow;
        public event GridViewCollectionChangedEventHandler RowsChanged;

        public void BeginUpdate()
        {
            updateLevel++;
        }

        public void EndUpdate()
        {
            if (updateLevel > 0)
            {
                updateLevel--;
            }
            if (updateLevel == 0)
            {
                SyncAll();
            }
        }

        public void EndUpdate(bool notify) { EndUpdate(); }

        public void ClearSelection()
        {
            view.ClearSelection();
        }

        public bool BeginEdit()
        {
            return view.BeginEdit(true);
        }

        public bool EndEdit()
        {
            if (view.IsCurrentCellInEditMode)
            {
                view.EndEdit();
            }
            return true;
        }

        public bool CancelEdit()
        {
            return view.CancelEdit();
        }

        public void BestFitColumns()
        {
            SyncAll();
            if (view.Columns.Count > 0 && template.AutoSizeColumnsMode != GridViewAutoSizeColumnsMode.Fill)
            {
                view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            }
        }

        /// <summary>
        /// The mode is ignored and every call measures the displayed cells. In Telerik, the mode
        /// chooses which cells are measured, such as headers only, displayed cells or all cells.
        /// </summary>
        public void BestFitColumns(BestFitColumnMode mode) { BestFitColumns(); }

        /// <summary>
        /// The layout saved here is one tab-separated line per column, holding its name, width and
        /// visibility. Telerik writes an XML layout that also keeps sorting, grouping, filtering
        /// and column order, so files from the two cannot be used in place of each other.
        /// </summary>
        public void SaveLayout(string fileName)
        {
            File.WriteAllLines(fileName, Columns.Select(c => c.Name + "\t" + c.Width + "\t" + c.IsVisible));
        }

        public void SaveLayout(Stream stream)
        {
            StreamWriter w = new StreamWriter(stream);
            foreach (GridViewDataColumn c in Columns)
            {
                w.WriteLine(c.Name + "\t" + c.Width + "\t" + c.IsVisible);
            }
            w.Flush();
        }

        /// <summary>
        /// Reads only the tab-separated format that SaveLayout writes. Lines that do not have
        /// exactly three parts, or that name an unknown column, are skipped. A file that does not
        /// exist is passed over without error.
        /// </summary>
        public void LoadLayout(string fileName)
        {
            if (File.Exists(fileName))
            {
                ApplyLayout(File.ReadAllLines(fileName));
            }
        }

        public void LoadLayout(Stream stream)
        {
            List<string> lines = new List<string>();
            StreamReader r = new StreamReader(stream);
            string line;
            while ((line = r.ReadLine()) != null)
            {
                lines.Add(line);
            }
            ApplyLayout(lines);
        }

        private void ApplyLayout(IEnumerable<string> lines)
        {
            foreach (string line in lines)
            {
                string[] parts = line.Split('\t');
                GridViewDataColumn c = parts.Length == 3 ? Columns[parts[0]] : null;
                if (c != null)
                {
                    int w;
                    bool v;
                    if (int.TryParse(parts[1], out w)) { c.Width = w; }
                    if (bool.TryParse(parts[2], out v)) { c.IsVisible = v; }
                }
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            SyncAll();
        }

        public override void Refresh()
        {
            SyncAll();
            base.Refresh();
        }

        #endregion

        #region Keeping the view in step

        internal void ColumnsChangedFromTemplate()
        {
            columnsDirty = true;
            if (updateLevel == 0 && !syncing)
            {
                SyncAll();
            }
        }

        internal void RowsChangedFromTemplate()
        {
            if (currentRow != null && !Rows.Contains(currentRow))
            {
                currentRow = null;
            }
            if (currentRow == null && Rows.Count > 0)
            {
                currentRow = Rows[0];
            }
            if (updateLevel == 0 && !syncing)
            {
                SyncRows();
            }
            RowsChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(template));
        }

        internal void ReadOnlyChanged()
        {
            view.ReadOnly = !template.AllowEditRow;
        }

        internal void InvalidateView()
        {
            view.Invalidate();
        }

        internal void InvalidateRow(GridViewRowInfo row)
        {
            int i = row.Index;
            if (i >= 0 && i < view.RowCount)
            {
                view.InvalidateRow(i);
            }
        }

        internal void SyncAll()
        {
            if (syncing)
            {
                return;
            }
            syncing = true;
            try
            {
                shownColumns.Clear();
                shownColumns.AddRange(Columns.Where(c => c.IsVisible));
                view.ColumnHeadersVisible = template.ShowColumnHeaders;
                view.RowHeadersVisible = template.ShowRowHeaderColumn;
                view.ReadOnly = !template.AllowEditRow;
                bool same = !columnsDirty && view.Columns.Count == shownColumns.Count;
                if (!same)
                {
                    // The current cell goes first: the view would otherwise leave it on a row already removed.
                    view.CurrentCell = null;
                    view.RowCount = 0;
                    view.Columns.Clear();
                    foreach (GridViewDataColumn c in shownColumns)
                    {
                        view.Columns.Add(MakeViewColumn(c));
                    }
                }
                else
                {
                    for (int i = 0; i < shownColumns.Count; i++)
                    {
                        ApplyColumn(view.Columns[i], shownColumns[i]);
                    }
                }
                columnsDirty = false;
                view.AutoSizeColumnsMode = template.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
            finally
            {
                syncing = false;
            }
            SyncRows();
        }

        /// <summary>Image cell that draws nothing when it has no image.</summary>
        private sealed class ImageOrEmptyCell : DataGridViewImageCell
        {
            public override object DefaultNewRowValue { get { return null; } }

            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                if (formattedValue == null)
                {
                    paintParts &= ~DataGridViewPaintParts.ContentForeground;
                }
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }

        /// <summary>
        /// Combo cell of a column bound to a data source, as the Windows Forms grid has it where
        /// Mono's does not: the editor opens on the item that the cell shows (none when it shows
        /// none), and an edit stores the picked item's value member, not the text shown.
        /// </summary>
        private sealed class LookupComboCell : DataGridViewComboBoxCell
        {
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                ComboBox box = (ComboBox)DataGridView.EditingControl;
                if (DataSource != null)
                {
                    // A binding context of the edit's own: the list's position is not shared with
                    // the last edit, and binding does not make the form's context, which would rebind
                    // the view and end this edit.
                    box.BindingContext = new BindingContext();
                }
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                if (DataSource != null)
                {
                    box.SelectedIndex = box.FindStringExact(Convert.ToString(initialFormattedValue));
                }
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                ComboBox box = DataGridView?.EditingControl as ComboBox;
                if (DataSource != null && box != null)
                {
                    return box.SelectedIndex >= 0 ? box.SelectedValue : Value;
                }
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }

        private DataGridViewColumn MakeViewColumn(GridViewDataColumn c)
        {
            DataGridViewColumn vc;
            if (c is GridViewCheckBoxColumn)
            {
                vc = new DataGridViewCheckBoxColumn();
            }
            else if (c is GridViewComboBoxColumn combo)
            {
                DataGridViewComboBoxColumn vcombo = new DataGridViewComboBoxColumn { CellTemplate = new LookupComboCell() };
                vcombo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                if (combo.DataSource != null)
                {
                    vcombo.DataSource = combo.DataSource;
                    vcombo.DisplayMember = combo.DisplayMember;
                    vcombo.ValueMember = combo.ValueMember;
                }
                vc = vcombo;
            }
            else if (c is GridViewImageColumn)
            {
                vc = new DataGridViewImageColumn { CellTemplate = new ImageOrEmptyCell() };
                vc.DefaultCellStyle.NullValue = null;
            }
            else if (c is GridViewCommandColumn command)
            {
                vc = new DataGridViewButtonColumn { Text = command.DefaultText, UseColumnTextForButtonValue = command.UseDefaultText };
            }
            else
            {
                vc = new DataGridViewTextBoxColumn();
            }
            // Every view column is made not sortable, so clicking a header never sorts the rows
            // here. In Telerik, when EnableSorting is on, a header click sorts by that column.
            vc.SortMode = DataGridViewColumnSortMode.NotSortable;
            ApplyColumn(vc, c);
            return vc;
        }

        private static void ApplyColumn(DataGridViewColumn vc, GridViewDataColumn c)
        {
            vc.Tag = c;
            vc.Name = c.Name;
            vc.HeaderText = c.HeaderText;
            vc.Width = Math.Max(c.Width, 5);
            vc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, 100));
            vc.ReadOnly = c.ReadOnly;
            vc.Resizable = c.AllowResize ? DataGridViewTriState.True : DataGridViewTriState.False;
            vc.DefaultCellStyle.Alignment = ToCellAlignment(c.TextAlignment);
            vc.DefaultCellStyle.WrapMode = c.WrapText ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            if (!string.IsNullOrEmpty(c.FormatString))
            {
                vc.DefaultCellStyle.Format = c.FormatString.Replace("{0:", string.Empty).Replace("{0", string.Empty).TrimEnd('}');
            }
            else if (c is GridViewDateTimeColumn dt && !string.IsNullOrEmpty(dt.CustomFormat))
            {
                vc.DefaultCellStyle.Format = dt.CustomFormat;
            }
        }

        private static DataGridViewContentAlignment ToCellAlignment(ContentAlignment a)
        {
            return (DataGridViewContentAlignment)(int)a;
        }

        internal void SyncRows()
        {
            if (syncing)
            {
                return;
            }
            if (columnsDirty)
            {
                SyncAll();
                return;
            }
            syncing = true;
            try
            {
                if (cellElements.Count > Rows.Count)
                {
                    HashSet<GridViewRowInfo> rows = new HashSet<GridViewRowInfo>(Rows);
                    foreach (GridViewRowInfo gone in cellElements.Keys.Where(r => !rows.Contains(r)).ToList())
                    {
                        cellElements.Remove(gone);
                    }
                }
                if (view.Columns.Count == 0)
                {
                    view.RowCount = 0;
                }
                else
                {
                    if (view.RowCount != Rows.Count)
                    {
                        view.RowCount = 0;
                        view.RowCount = Rows.Count;
                    }
                    for (int i = 0; i < Rows.Count; i++)
                    {
                        GridViewRowInfo row = Rows[i];
                        if (!row.IsVisible && view.Rows[i].Visible)
                        {
                            if (view.CurrentCell != null && view.CurrentCell.RowIndex == i)
                            {
                                view.CurrentCell = null;
                            }
                            view.Rows[i].Visible = false;
                        }
                        else if (row.IsVisible && !view.Rows[i].Visible)
                        {
                            view.Rows[i].Visible = true;
                        }
                    }
                    view.Invalidate();
                }
            }
            finally
            {
                syncing = false;
            }
            ShowCurrent();
            if (summaryView != null)
            {
                SyncSummary();
            }
        }

        internal void RowVisibilityChanged(GridViewRowInfo row)
        {
            if (updateLevel == 0)
            {
                SyncRows();
            }
        }

        internal void RowHeightChanged(GridViewRowInfo row)
        {
            int i = row.Index;
            if (i >= 0 && i < view.RowCount)
            {
                view.Rows[i].Height = Math.Max(2, row.Height);
            }
        }

        internal int RowHeightOf(GridViewRowInfo row)
        {
            int i = row.Index;
            return i >= 0 && i < view.RowCount ? view.Rows[i].Height : view.RowTemplate.Height;
        }

        internal void CellReadOnlyChanged(GridViewCellInfo cell)
        {
            int r = cell.RowInfo.Index;
            int c = shownColumns.IndexOf(cell.ColumnInfo as GridViewDataColumn);
            if (r >= 0 && r < view.RowCount && c >= 0 && c < view.ColumnCount)
            {
                view.Rows[r].Cells[c].ReadOnly = cell.ReadOnly;
            }
        }

        internal void BeginEditCell(GridViewCellInfo cell)
        {
            CurrentRow = cell.RowInfo;
            CurrentColumn = cell.ColumnInfo;
            view.BeginEdit(true);
        }

        internal bool IsRowSelected(GridViewRowInfo row)
        {
            int i = row.Index;
            return i >= 0 && i < view.RowCount && (view.Rows[i].Selected || view.Rows[i].Cells.Cast<DataGridViewCell>().Any(c => c.Selected));
        }

        internal void SelectRow(GridViewRowInfo row, bool selected)
        {
            int i = row.Index;
            if (i >= 0 && i < view.RowCount)
            {
                view.Rows[i].Selected = selected;
            }
        }

        internal void ScrollToRow(GridViewRowInfo row)
        {
            int i = row.Index;
            if (i >= 0 && i < view.RowCount && view.Rows[i].Visible)
            {
                try
                {
                    view.FirstDisplayedScrollingRowIndex = i;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        internal bool MoveColumn(int step)
        {
            int i = shownColumns.IndexOf(currentColumn as GridViewDataColumn) + step;
            if (i < 0 || i >= shownColumns.Count)
            {
                return false;
            }
            CurrentColumn = shownColumns[i];
            return true;
        }

        internal RadScrollBarElement ScrollBar(bool vertical)
        {
            RadScrollBarElement bar = new RadScrollBarElement();
            if (vertical)
            {
                bar.Maximum = Math.Max(0, view.RowCount - 1);
                bar.Value = Math.Max(0, view.FirstDisplayedScrollingRowIndex);
                bar.LargeChange = Math.Max(1, view.DisplayedRowCount(false));
            }
            else
            {
                bar.Maximum = Math.Max(0, view.Columns.GetColumnsWidth(DataGridViewElementStates.Visible));
                bar.Value = view.HorizontalScrollingOffset;
                bar.LargeChange = Math.Max(1, view.ClientSize.Width);
            }
            return bar;
        }

        internal void BestFitColumn(GridViewColumn column)
        {
            int i = shownColumns.IndexOf(column as GridViewDataColumn);
            if (i >= 0 && i < view.ColumnCount)
            {
                view.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.DisplayedCells);
            }
        }

        private void SetCurrentRow(GridViewRowInfo row, bool show)
        {
            GridViewRowInfo old = CurrentRow;
            if (row == old)
            {
                return;
            }
            currentRow = row;
            if (show)
            {
                ShowCurrent();
            }
            CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(old, row));
        }

        private void ShowCurrent()
        {
            if (syncing)
            {
                return;
            }
            GridViewRowInfo row = CurrentRow;
            int r = row?.Index ?? -1;
            int c = shownColumns.IndexOf(currentColumn as GridViewDataColumn);
            if (c < 0)
            {
                c = view.CurrentCell != null ? view.CurrentCell.ColumnIndex : 0;
            }
            syncing = true;
            try
            {
                if (r >= 0 && r < view.RowCount && c >= 0 && c < view.ColumnCount && view.Rows[r].Visible && view.Columns[c].Visible)
                {
                    if (view.CurrentCell == null || view.CurrentCell.RowIndex != r || view.CurrentCell.ColumnIndex != c)
                    {
                        view.CurrentCell = view.Rows[r].Cells[c];
                    }
                }
                else if (r < 0 && view.CurrentCell != null)
                {
                    view.CurrentCell = null;
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                syncing = false;
            }
        }

        #endregion

        #region View events

        private GridViewCellEventArgs CellArgs(int rowIndex, int columnIndex)
        {
            GridViewRowInfo row = rowIndex >= 0 && rowIndex < Rows.Count ? Rows[rowIndex] : null;
            GridViewColumn col = columnIndex >= 0 && columnIndex < shownColumns.Count ? shownColumns[columnIndex] : null;
            return new GridViewCellEventArgs(row, col, activeEditor);
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count || e.ColumnIndex >= shownColumns.Count)
            {
                return;
            }
            GridViewDataColumn col = shownColumns[e.ColumnIndex];
            object v = Rows[e.RowIndex].GetValue(col);
            if (col is GridViewCheckBoxColumn)
            {
                e.Value = v is bool ? v : v != null && !(v is DBNull) && (Convert.ToString(v) == "1" || string.Equals(Convert.ToString(v), "true", StringComparison.OrdinalIgnoreCase));
            }
            else if (col is GridViewImageColumn)
            {
                e.Value = v as Image;
            }
            else if (col is GridViewComboBoxColumn combo && combo.DataSource == null)
            {
                e.Value = v;
            }
            else
            {
                e.Value = v;
            }
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count || e.ColumnIndex >= shownColumns.Count)
            {
                return;
            }
            GridViewRowInfo row = Rows[e.RowIndex];
            GridViewDataColumn col = shownColumns[e.ColumnIndex];
            object value = e.Value;
            if (value is string s && col.DataType != null && col.DataType != typeof(string) && col.DataType != typeof(object))
            {
                try
                {
                    value = s.Length == 0 ? null : Convert.ChangeType(s, Nullable.GetUnderlyingType(col.DataType) ?? col.DataType);
                }
                catch (Exception)
                {
                    value = s;
                }
            }
            ValueChangingEventArgs changing = new ValueChangingEventArgs(value, row.GetValue(col));
            ValueChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                return;
            }
            row.SetValue(col, value, true);
        }

        /// <summary>A cell's value was set (by code or by an edit): raise ValueChanged and CellValueChanged.</summary>
        internal void CellValueSet(GridViewRowInfo row, GridViewColumn column, object oldValue)
        {
            InvalidateRow(row);
            if (summaryView != null)
            {
                SyncSummary();
            }
            ValueChanged?.Invoke(this, EventArgs.Empty);
            CellValueChanged?.Invoke(this, new GridViewCellEventArgs(row, column, activeEditor));
        }

        /// <summary>
        /// The element of one cell: made once for each row and column and kept, so that what a
        /// CellFormatting handler sets on it (its children, colours, tool tip) is there when the
        /// form asks for the cell again. A new element is formatted as it is made.
        /// </summary>
        internal GridCellElement MakeCellElement(GridViewRowInfo row, GridViewColumn column)
        {
            bool made;
            GridCellElement cell = CellElement(row, column, out made);
            if (made && (CellFormatting != null || ViewCellFormatting != null))
            {
                // A cell's font is its style's or the grid's until a handler sets its own.
                cell.Font = cell.Font ?? row.Cells.Existing(column)?.StyleOrNull?.Font ?? Font;
                CellFormattingEventArgs args = new CellFormattingEventArgs(cell);
                CellFormatting?.Invoke(this, args);
                ViewCellFormatting?.Invoke(this, args);
            }
            return cell;
        }

        private GridCellElement CellElement(GridViewRowInfo row, GridViewColumn column, out bool made)
        {
            Dictionary<GridViewColumn, GridCellElement> rowCells;
            GridCellElement cell;
            if (cellElements.TryGetValue(row, out rowCells) && rowCells.TryGetValue(column, out cell))
            {
                made = false;
                cell.Text = Convert.ToString(row.GetValue(column));
                return cell;
            }
            GridRowElement rowElement = new GridDataRowElement(row);
            Type type = column.GetCellType(row);
            cell = null;
            if (type != null && typeof(GridCellElement).IsAssignableFrom(type) && type != typeof(GridDataCellElement))
            {
                try
                {
                    cell = (GridCellElement)Activator.CreateInstance(type, column, rowElement);
                }
                catch (Exception)
                {
                    cell = null;
                }
            }
            if (cell == null)
            {
                cell = new GridDataCellElement(column, rowElement);
            }
            cell.Text = Convert.ToString(row.GetValue(column));
            rowElement.Children.Add(cell);
            if (rowCells == null)
            {
                rowCells = new Dictionary<GridViewColumn, GridCellElement>();
                cellElements[row] = rowCells;
            }
            rowCells[column] = cell;
            made = true;
            return cell;
        }

        private void OnViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count)
            {
                return;
            }
            GridViewRowInfo row = Rows[e.RowIndex];
            GridViewDataColumn col = shownColumns[e.ColumnIndex];
            if (col is GridViewComboBoxColumn combo && combo.DataSource != null)
            {
                e.Value = combo.GetLookupValue(e.Value);
            }
            GridViewCellStyle style = row.Cells.Existing(col)?.StyleOrNull;
            if (style != null)
            {
                if (!style.BackColor.IsEmpty) { e.CellStyle.BackColor = style.BackColor; }
                if (!style.ForeColor.IsEmpty) { e.CellStyle.ForeColor = style.ForeColor; }
                if (style.Font != null) { e.CellStyle.Font = style.Font; }
            }
            if (CellFormatting == null && ViewCellFormatting == null)
            {
                return;
            }
            bool made;
            GridCellElement cell = CellElement(row, col, out made);
            cell.Text = e.Value == null ? string.Empty : Convert.ToString(e.Value);
            // A cell's font is the grid's until a handler sets its own.
            cell.Font = cell.Font ?? e.CellStyle.Font ?? Font;
            string before = cell.Text;
            CellFormattingEventArgs args = new CellFormattingEventArgs(cell);
            CellFormatting?.Invoke(this, args);
            ViewCellFormatting?.Invoke(this, args);
            if (!cell.BackColor.IsEmpty && (cell.DrawFill || cell.GradientStyle == GradientStyles.Solid)) { e.CellStyle.BackColor = cell.BackColor; }
            if (!cell.ForeColor.IsEmpty) { e.CellStyle.ForeColor = cell.ForeColor; }
            if (cell.Font != null) { e.CellStyle.Font = cell.Font; }
            if (cell.Text != before) { e.Value = cell.Text; e.FormattingApplied = true; }
            if (!string.IsNullOrEmpty(cell.ToolTipText)) { view.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = cell.ToolTipText; }
        }

        private void OnViewRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (RowFormatting == null || e.RowIndex < 0 || e.RowIndex >= Rows.Count)
            {
                return;
            }
            GridRowElement element = new GridDataRowElement(Rows[e.RowIndex]);
            RowFormatting(this, new RowFormattingEventArgs(element));
            DataGridViewRow vr = view.Rows[e.RowIndex];
            Color back = element.DrawFill || element.GradientStyle == GradientStyles.Solid ? element.BackColor : Color.Empty;
            if (vr.DefaultCellStyle.BackColor != back) { vr.DefaultCellStyle.BackColor = back; }
            if (vr.DefaultCellStyle.ForeColor != element.ForeColor) { vr.DefaultCellStyle.ForeColor = element.ForeColor; }
            if (element.Font != null && vr.DefaultCellStyle.Font != element.Font) { vr.DefaultCellStyle.Font = element.Font; }
        }

        private void OnViewCurrentCellChanged(object sender, EventArgs e)
        {
            if (syncing)
            {
                return;
            }
            GridViewCellInfo oldCell = CurrentRow != null && currentColumn != null ? CurrentRow.Cells[currentColumn] : null;
            DataGridViewCell cell = view.CurrentCell;
            if (cell == null)
            {
                return;
            }
            GridViewColumn col = cell.ColumnIndex < shownColumns.Count ? shownColumns[cell.ColumnIndex] : null;
            if (currentColumn != null)
            {
                currentColumn.IsCurrent = false;
            }
            currentColumn = col;
            if (col != null)
            {
                col.IsCurrent = true;
            }
            if (cell.RowIndex >= 0 && cell.RowIndex < Rows.Count)
            {
                SetCurrentRow(Rows[cell.RowIndex], false);
            }
            CurrentCellChanged?.Invoke(this, new CurrentCellChangedEventArgs(oldCell, CurrentRow != null && col != null ? CurrentRow.Cells[col] : null));
        }

        private void OnViewCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex < shownColumns.Count && shownColumns[e.ColumnIndex] is GridViewCommandColumn)
            {
                CommandCellClick?.Invoke(this, CellArgs(e.RowIndex, e.ColumnIndex));
            }
        }

        private void OnViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridViewRowInfo row = e.RowIndex >= 0 && e.RowIndex < Rows.Count ? Rows[e.RowIndex] : null;
            GridViewDataColumn col = e.ColumnIndex >= 0 && e.ColumnIndex < shownColumns.Count ? shownColumns[e.ColumnIndex] : null;
            if (row == null || col == null || col.ReadOnly || !template.AllowEditRow || row.Cells[col].ReadOnly)
            {
                e.Cancel = true;
                return;
            }
            EditorRequiredEventArgs required = new EditorRequiredEventArgs();
            EditorRequired?.Invoke(this, required);
            activeEditor = col is GridViewComboBoxColumn ? new RadDropDownListEditor()
                : col is GridViewDecimalColumn ? new GridSpinEditor()
                : col is GridViewDateTimeColumn ? new RadDateTimeEditor()
                : col is GridViewCheckBoxColumn ? (BaseInputEditor)new RadCheckBoxEditor()
                : new RadTextBoxEditor();
            activeEditor.Grid = this;
            editingRow = row;
            GridViewCellCancelEventArgs args = new GridViewCellCancelEventArgs(row, col, activeEditor);
            CellBeginEdit?.Invoke(this, args);
            e.Cancel = args.Cancel;
            if (args.Cancel)
            {
                activeEditor = null;
            }
        }

        private void OnViewEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (activeEditor == null || view.CurrentCell == null)
            {
                return;
            }
            activeEditor.EditingControl = e.Control;
            GridViewCellEventArgs args = CellArgs(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
            RadDropDownListEditor dropDown = activeEditor as RadDropDownListEditor;
            GridViewComboBoxColumn combo = args.Column as GridViewComboBoxColumn;
            if (dropDown != null && combo != null)
            {
                RadDropDownListEditorElement element = dropDown.EditorElement;
                element.DisplayMember = combo.DisplayMember;
                element.ValueMember = combo.ValueMember;
                element.DataSource = combo.DataSource;
                element.SelectedValue = args.Value;
                CellEditorInitialized?.Invoke(this, new GridViewCellEventArgs(args.Row, args.Column, activeEditor));
                ComboBox box = e.Control as ComboBox;
                if (box != null && element.DataSource != combo.DataSource && element.DataSource != null)
                {
                    box.SelectedIndexChanged -= OnViewEditorSelectedIndexChanged;
                    // A query of the options binds as the list it yields; the box opens on the item selected in it.
                    box.DataSource = element.DataSource is System.Collections.IList || element.DataSource is IListSource ? element.DataSource : element.Items.Select(i => i.DataBoundItem).ToList();
                    box.DisplayMember = element.DisplayMember;
                    box.ValueMember = element.ValueMember;
                    box.SelectedIndex = element.Items.IndexOf(element.Items.FirstOrDefault(i => i.Selected));
                    box.SelectedIndexChanged += OnViewEditorSelectedIndexChanged;
                }
                return;
            }
            CellEditorInitialized?.Invoke(this, new GridViewCellEventArgs(args.Row, args.Column, activeEditor));
        }

        /// <summary>The user picked an item in the drop-down editor's box: the editor selects it and raises its selection events.</summary>
        private void OnViewEditorSelectedIndexChanged(object sender, EventArgs e)
        {
            (activeEditor as RadDropDownListEditor)?.EditorElement.SetSelectedIndex(((ComboBox)sender).SelectedIndex, false);
        }

        private void OnViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The edit ends on the row it began on, also when the grid is rebound meanwhile.
            GridViewCellEventArgs args = new GridViewCellEventArgs(editingRow, CellArgs(e.RowIndex, e.ColumnIndex).Column, activeEditor);
            CellEndEdit?.Invoke(this, args);
            activeEditor = null;
        }

        /// <summary>
        /// The mouse moved over a cell: CellMouseMove is raised with the cell's element as sender
        /// and the mouse position in the grid.
        /// </summary>
        private void OnViewCellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (CellMouseMove == null || e.RowIndex < 0 || e.RowIndex >= Rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= shownColumns.Count)
            {
                return;
            }
            Rectangle cell = view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            CellMouseMove(MakeCellElement(Rows[e.RowIndex], shownColumns[e.ColumnIndex]), new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X, cell.Y + e.Y, e.Delta));
        }

        private void OnViewMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || ContextMenuOpening == null)
            {
                return;
            }
            DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
            GridCellElement provider = ElementAtPoint(e.Location) as GridCellElement;
            if (hit.RowIndex >= 0 && hit.RowIndex < Rows.Count && hit.ColumnIndex >= 0 && hit.ColumnIndex < shownColumns.Count)
            {
                CurrentRow = Rows[hit.RowIndex];
            }
            // The menu starts empty and is shown only if a handler adds items to it. The event is
            // also raised only on a right mouse-up, and only when a handler is attached. Telerik
            // instead offers its own default cell and header menu items, which a handler can
            // change.
            RadDropDownMenu menu = new RadDropDownMenu();
            ContextMenuOpeningEventArgs args = new ContextMenuOpeningEventArgs(provider, menu);
            ContextMenuOpening(this, args);
            if (!args.Cancel && args.ContextMenu != null && args.ContextMenu.Items.Count > 0)
            {
                args.ContextMenu.Show(view, e.Location);
            }
        }

        internal void RaiseDataBindingComplete()
        {
            DataBindingComplete?.Invoke(this, new GridViewBindingCompleteEventArgs(ListChangedType.Reset));
        }

        internal void RaiseRowsAdded(GridViewRowInfo row)
        {
        }

        internal override RadElement ElementAtPoint(Point point)
        {
            DataGridView.HitTestInfo hit = view.HitTest(point.X, point.Y);
            if (hit.RowIndex >= 0 && hit.RowIndex < Rows.Count && hit.ColumnIndex >= 0 && hit.ColumnIndex < shownColumns.Count)
            {
                return MakeCellElement(Rows[hit.RowIndex], shownColumns[hit.ColumnIndex]);
            }
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0 && hit.ColumnIndex < shownColumns.Count)
            {
                return new GridHeaderCellElement(shownColumns[hit.ColumnIndex], null);
            }
            return null;
        }

        #endregion
    }
}
