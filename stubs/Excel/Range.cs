// Stand-in for Excel's Range object: a rectangle of cells of a ClosedXML worksheet, with Excel's indexing and value rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A rectangle of cells. Indexing a range with numbers gives the cell at that row and column
    /// counted from the range's first cell; indexing it with addresses ("B2", "B2:D4") or two
    /// corners gives that part, counted from the range's first cell as well.
    /// </summary>
    public class Range : IEnumerable
    {
        #region Variables
        private static readonly Regex CellAddress = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)$");
        #endregion

        #region Constructor
        internal Range(_Worksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            Sheet = sheet;
            FirstRow = Math.Min(firstRow, lastRow);
            FirstColumn = Math.Min(firstColumn, lastColumn);
            LastRow = Math.Max(firstRow, lastRow);
            LastColumn = Math.Max(firstColumn, lastColumn);
        }
        #endregion

        #region Properties
        internal _Worksheet Sheet { get; private set; }
        internal int FirstRow { get; private set; }
        internal int FirstColumn { get; private set; }
        internal int LastRow { get; private set; }
        internal int LastColumn { get; private set; }

        /// <summary>
        /// The cells as ClosedXML holds them.
        /// </summary>
        internal IXLRange XL
        {
            get { return Sheet.XL.Range(FirstRow, FirstColumn, LastRow, LastColumn); }
        }

        public Application Application
        {
            get { return Sheet.Application; }
        }

        public Worksheet Worksheet
        {
            get { return (Worksheet)Sheet; }
        }

        /// <summary>
        /// Number of the range's first row.
        /// </summary>
        public int Row
        {
            get { return FirstRow; }
        }

        /// <summary>
        /// Number of the range's first column.
        /// </summary>
        public int Column
        {
            get { return FirstColumn; }
        }

        /// <summary>
        /// Number of cells.
        /// </summary>
        public int Count
        {
            get { return (LastRow - FirstRow + 1) * (LastColumn - FirstColumn + 1); }
        }

        /// <summary>
        /// The same cells, indexed by row and column.
        /// </summary>
        public Range Cells
        {
            get { return this; }
        }

        /// <summary>
        /// The range by rows: index n gives the range's n-th row.
        /// </summary>
        public RangeRows Rows
        {
            get { return new RangeRows(this, true); }
        }

        /// <summary>
        /// The range by columns: index n gives the range's n-th column.
        /// </summary>
        public RangeRows Columns
        {
            get { return new RangeRows(this, false); }
        }

        /// <summary>
        /// The whole rows the range covers.
        /// </summary>
        public Range EntireRow
        {
            get { return new Range(Sheet, FirstRow, 1, LastRow, XLHelper.MaxColumnNumber); }
        }

        /// <summary>
        /// The whole columns the range covers.
        /// </summary>
        public Range EntireColumn
        {
            get { return new Range(Sheet, 1, FirstColumn, XLHelper.MaxRowNumber, LastColumn); }
        }

        /// <summary>
        /// A part of the range (see the class summary). Setting it sets that part's value.
        /// </summary>
        public dynamic this[object Cell1, object Cell2 = null]
        {
            get { return Resolve(Cell1, Cell2); }
            set { Resolve(Cell1, Cell2).Value = value; }
        }

        /// <summary>
        /// The value of a single cell (number, text, boolean, date or null), or for several cells
        /// a one-based two-dimensional array of them. Setting a single value fills every cell;
        /// setting an array fills the cells from the first one, row by row. Text that starts with
        /// "=" becomes a formula.
        /// </summary>
        public object Value
        {
            get { return ReadValue(); }
            set { WriteValue(value); }
        }

        /// <summary>
        /// Same as Value.
        /// </summary>
        public object Value2
        {
            get { return ReadValue(); }
            set { WriteValue(value); }
        }

        /// <summary>
        /// The shown text of the first cell.
        /// </summary>
        public string Text
        {
            get { return Sheet.XL.Cell(FirstRow, FirstColumn).GetFormattedString(); }
        }

        /// <summary>
        /// The formula of the first cell ("=..."), or its value as text when it has none.
        /// Setting it sets every cell.
        /// </summary>
        public object Formula
        {
            get
            {
                IXLCell cell = Sheet.XL.Cell(FirstRow, FirstColumn);
                return cell.HasFormula ? "=" + cell.FormulaA1 : cell.GetFormattedString();
            }
            set { WriteValue(value); }
        }

        public object NumberFormat
        {
            get { return XL.Style.NumberFormat.Format; }
            set { XL.Style.NumberFormat.Format = Convert.ToString(value); }
        }

        public object WrapText
        {
            get { return Sheet.XL.Cell(FirstRow, FirstColumn).Style.Alignment.WrapText; }
            set { XL.Style.Alignment.WrapText = Convert.ToBoolean(value); }
        }

        public object ShrinkToFit
        {
            get { return Sheet.XL.Cell(FirstRow, FirstColumn).Style.Alignment.ShrinkToFit; }
            set
            {
                // Setting it on a whole sheet touches no cell that holds anything, so only the
                // used cells take it.
                IXLRange target = FirstRow == 1 && FirstColumn == 1 && LastRow == XLHelper.MaxRowNumber ? Sheet.XL.RangeUsed() : XL;
                if (target != null)
                {
                    target.Style.Alignment.ShrinkToFit = Convert.ToBoolean(value);
                }
            }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The value (see Value); the data-type argument is not used.
        /// </summary>
        public object get_Value(object RangeValueDataType = null)
        {
            return ReadValue();
        }

        /// <summary>
        /// Sets the value (see Value); the data-type argument is not used.
        /// </summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            WriteValue(value);
        }

        /// <summary>
        /// A part of the range (see the class summary).
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Resolve(Cell1, Cell2);
        }

        /// <summary>
        /// Joins the cells into one.
        /// </summary>
        public void Merge(object Across = null)
        {
            XL.Merge();
        }

        /// <summary>
        /// Clears values and formats.
        /// </summary>
        public void Clear()
        {
            XL.Clear();
        }

        /// <summary>
        /// Clears values and formulas, keeping formats.
        /// </summary>
        public void ClearContents()
        {
            XL.Clear(XLClearOptions.Contents);
        }

        /// <summary>
        /// Fits the widths of the columns to their contents.
        /// </summary>
        public void AutoFit()
        {
            Sheet.XL.Columns(FirstColumn, LastColumn).AdjustToContents();
        }

        /// <summary>
        /// Makes the range's sheet active.
        /// </summary>
        public void Select()
        {
            Sheet.Activate();
        }

        public IEnumerator GetEnumerator()
        {
            List<Range> cells = new List<Range>();
            for (int row = FirstRow; row <= LastRow; row++)
            {
                for (int column = FirstColumn; column <= LastColumn; column++)
                {
                    cells.Add(new Range(Sheet, row, column, row, column));
                }
            }
            return cells.GetEnumerator();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// The part of this range that the indexing arguments name (see the class summary).
        /// </summary>
        internal Range Resolve(object cell1, object cell2)
        {
            bool hasSecond = Application.IsGiven(cell2);
            if (IsNumber(cell1))
            {
                int row = Convert.ToInt32(cell1);
                if (!hasSecond)
                {
                    // One number counts the cells row by row.
                    int width = LastColumn - FirstColumn + 1;
                    int cellRow = FirstRow + (row - 1) / width;
                    int cellColumn = FirstColumn + (row - 1) % width;
                    return new Range(Sheet, cellRow, cellColumn, cellRow, cellColumn);
                }
                int column = cell2 is string ? XLHelper.GetColumnNumberFromLetter((string)cell2) : Convert.ToInt32(cell2);
                return new Range(Sheet, FirstRow + row - 1, FirstColumn + column - 1, FirstRow + row - 1, FirstColumn + column - 1);
            }

            Range first = Part(cell1);
            if (!hasSecond)
            {
                return first;
            }
            Range second = Part(cell2);
            return new Range(Sheet, Math.Min(first.FirstRow, second.FirstRow), Math.Min(first.FirstColumn, second.FirstColumn),
                Math.Max(first.LastRow, second.LastRow), Math.Max(first.LastColumn, second.LastColumn));
        }

        private Range Part(object cell)
        {
            Range range = cell as Range;
            if (range != null)
            {
                return range;
            }
            string address = Convert.ToString(cell, CultureInfo.InvariantCulture).Trim();
            string[] corners = address.Split(':');
            if (corners.Length <= 2)
            {
                Match from = CellAddress.Match(corners[0]);
                Match to = CellAddress.Match(corners[corners.Length - 1]);
                if (from.Success && to.Success)
                {
                    return new Range(Sheet,
                        FirstRow + int.Parse(from.Groups[2].Value) - 1, FirstColumn + XLHelper.GetColumnNumberFromLetter(from.Groups[1].Value) - 1,
                        FirstRow + int.Parse(to.Groups[2].Value) - 1, FirstColumn + XLHelper.GetColumnNumberFromLetter(to.Groups[1].Value) - 1);
                }
            }
            // Not a plain address: a name or a whole-row/column address, which ClosedXML resolves.
            IXLRange named = Sheet.XL.Range(address);
            if (named == null)
            {
                throw new ArgumentException("Not a cell address or a range name: " + address);
            }
            return new Range(Sheet, named.RangeAddress.FirstAddress.RowNumber, named.RangeAddress.FirstAddress.ColumnNumber,
                named.RangeAddress.LastAddress.RowNumber, named.RangeAddress.LastAddress.ColumnNumber);
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is double || value is float || value is decimal;
        }

        private object ReadValue()
        {
            if (FirstRow == LastRow && FirstColumn == LastColumn)
            {
                return ToObject(Sheet.XL.Cell(FirstRow, FirstColumn));
            }
            int rows = LastRow - FirstRow + 1;
            int columns = LastColumn - FirstColumn + 1;
            Array values = Array.CreateInstance(typeof(object), new int[] { rows, columns }, new int[] { 1, 1 });
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    values.SetValue(ToObject(Sheet.XL.Cell(FirstRow + r, FirstColumn + c)), r + 1, c + 1);
                }
            }
            return values;
        }

        private void WriteValue(object value)
        {
            Array array = value as Array;
            if (array != null && array.Rank == 2)
            {
                int rowBase = array.GetLowerBound(0);
                int columnBase = array.GetLowerBound(1);
                int rows = Math.Min(array.GetLength(0), LastRow - FirstRow + 1);
                int columns = Math.Min(array.GetLength(1), LastColumn - FirstColumn + 1);
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        SetCell(Sheet.XL.Cell(FirstRow + r, FirstColumn + c), array.GetValue(rowBase + r, columnBase + c));
                    }
                }
                return;
            }
            if (array != null && array.Rank == 1)
            {
                // A one-dimensional array is one row.
                int baseIndex = array.GetLowerBound(0);
                int columns = Math.Min(array.Length, LastColumn - FirstColumn + 1);
                for (int row = FirstRow; row <= LastRow; row++)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        SetCell(Sheet.XL.Cell(row, FirstColumn + c), array.GetValue(baseIndex + c));
                    }
                }
                return;
            }
            for (int row = FirstRow; row <= LastRow; row++)
            {
                for (int column = FirstColumn; column <= LastColumn; column++)
                {
                    SetCell(Sheet.XL.Cell(row, column), value);
                }
            }
        }

        private static void SetCell(IXLCell cell, object value)
        {
            if (value == null || value is DBNull || value is System.Reflection.Missing)
            {
                cell.Value = Blank.Value;
                return;
            }
            string text = value as string;
            if (text != null && text.Length > 1 && text[0] == '=')
            {
                cell.FormulaA1 = text.Substring(1);
                return;
            }
            if (value is Guid || value is char)
            {
                value = value.ToString();
            }
            cell.Value = XLCellValue.FromObject(value, CultureInfo.CurrentCulture);
        }

        private static object ToObject(IXLCell cell)
        {
            XLCellValue value = cell.Value;
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.DateTime: return value.GetDateTime();
                case XLDataType.TimeSpan: return value.GetTimeSpan().TotalDays;
                default: return value.ToString();
            }
        }
        #endregion
    }

    /// <summary>
    /// The rows (or columns) of a range, each one a range.
    /// </summary>
    public class RangeRows : IEnumerable
    {
        private readonly Range range;
        private readonly bool byRow;

        internal RangeRows(Range range, bool byRow)
        {
            this.range = range;
            this.byRow = byRow;
        }

        /// <summary>
        /// Number of rows (or columns).
        /// </summary>
        public int Count
        {
            get { return byRow ? range.LastRow - range.FirstRow + 1 : range.LastColumn - range.FirstColumn + 1; }
        }

        /// <summary>
        /// The n-th row (or column) of the range, one-based.
        /// </summary>
        public Range this[object index]
        {
            get
            {
                int n = Convert.ToInt32(index) - 1;
                return byRow
                    ? new Range(range.Sheet, range.FirstRow + n, range.FirstColumn, range.FirstRow + n, range.LastColumn)
                    : new Range(range.Sheet, range.FirstRow, range.FirstColumn + n, range.LastRow, range.FirstColumn + n);
            }
        }

        public IEnumerator GetEnumerator()
        {
            List<Range> parts = new List<Range>();
            for (int i = 1; i <= Count; i++)
            {
                parts.Add(this[i]);
            }
            return parts.GetEnumerator();
        }
    }
}
