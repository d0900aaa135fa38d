// Stand-in for Word's Tables, Table, Rows, Row, Cell and Borders objects over the stand-in content model.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The tables of a document's body.
    /// </summary>
    public class Tables : IEnumerable
    {
        private readonly Document document;

        internal Tables(Document document)
        {
            this.document = document;
        }

        public int Count
        {
            get { return document.Body.Blocks.Count(b => b.Table != null); }
        }

        /// <summary>
        /// A new empty table of the given size, put after the paragraph of the selection.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Selection selection = document.Selection;
            Table table = new Table(document, NumRows, NumColumns);
            selection.Story.Blocks.Insert(selection.BlockIndexAfter(), new Block { Table = table });
            return table;
        }

        public IEnumerator GetEnumerator()
        {
            return document.Body.Blocks.Where(b => b.Table != null).Select(b => b.Table).ToList().GetEnumerator();
        }
    }

    /// <summary>
    /// A table: rows of cells, each cell holding its own text.
    /// </summary>
    public class Table
    {
        private readonly Document document;
        internal readonly Story[,] Cells;

        internal Table(Document document, int rows, int columns)
        {
            this.document = document;
            Cells = new Story[rows, columns];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    Cells[r, c] = new Story();
                }
            }
            Borders = new Borders();
        }

        public Rows Rows
        {
            get { return new Rows(this); }
        }

        public Borders Borders { get; private set; }

        /// <summary>
        /// The cell at the one-based row and column.
        /// </summary>
        public Cell Cell(int Row, int Column)
        {
            return new Cell(document, this, Row, Column);
        }

        internal int RowCount
        {
            get { return Cells.GetLength(0); }
        }

        internal int ColumnCount
        {
            get { return Cells.GetLength(1); }
        }

        internal IEnumerable<Story> CellStories()
        {
            foreach (Story cell in Cells)
            {
                yield return cell;
            }
        }

        /// <summary>
        /// The cells' text, a tab between cells and "\r" between rows.
        /// </summary>
        internal string Text
        {
            get
            {
                List<string> rows = new List<string>();
                for (int r = 0; r < RowCount; r++)
                {
                    List<string> cells = new List<string>();
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        cells.Add(Cells[r, c].Text);
                    }
                    rows.Add(string.Join("\t", cells.ToArray()));
                }
                return string.Join("\r", rows.ToArray());
            }
        }
    }

    /// <summary>
    /// The rows of a table.
    /// </summary>
    public class Rows : IEnumerable
    {
        private readonly Table table;

        internal Rows(Table table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return table.RowCount; }
        }

        public IEnumerator GetEnumerator()
        {
            List<Row> rows = new List<Row>();
            for (int r = 1; r <= table.RowCount; r++)
            {
                rows.Add(new Row(table, r));
            }
            return rows.GetEnumerator();
        }
    }

    /// <summary>
    /// One row of a table.
    /// </summary>
    public class Row
    {
        private readonly Table table;

        internal Row(Table table, int index)
        {
            this.table = table;
            Index = index;
        }

        /// <summary>
        /// One-based number of the row.
        /// </summary>
        public int Index { get; private set; }

        public IEnumerable Cells
        {
            get
            {
                List<Cell> cells = new List<Cell>();
                for (int c = 1; c <= table.ColumnCount; c++)
                {
                    cells.Add(table.Cell(Index, c));
                }
                return cells;
            }
        }
    }

    /// <summary>
    /// One cell of a table.
    /// </summary>
    public class Cell
    {
        private readonly Document document;
        private readonly Table table;

        internal Cell(Document document, Table table, int row, int column)
        {
            this.document = document;
            this.table = table;
            RowIndex = row;
            ColumnIndex = column;
        }

        public int RowIndex { get; private set; }

        public int ColumnIndex { get; private set; }

        public Range Range
        {
            get { return Range.OfStory(document, table.Cells[RowIndex - 1, ColumnIndex - 1]); }
        }

        public WdCellVerticalAlignment VerticalAlignment { get; set; }
    }

    /// <summary>
    /// The borders of a table: Enable is non-zero when they are drawn.
    /// </summary>
    public class Borders
    {
        public int Enable { get; set; }
    }
}
