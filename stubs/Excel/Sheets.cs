// Stand-in for Excel's Sheets collection of a workbook, kept in step with the ClosedXML workbook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The worksheets of one workbook, in tab order.
    /// </summary>
    public class Sheets : IEnumerable
    {
        #region Variables
        private readonly _Workbook workbook;
        private readonly List<Worksheet> items = new List<Worksheet>();
        #endregion

        #region Constructor
        internal Sheets(_Workbook workbook)
        {
            this.workbook = workbook;
        }
        #endregion

        #region Properties
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// A worksheet by one-based tab position or by name.
        /// </summary>
        public Worksheet this[object index]
        {
            get
            {
                List<Worksheet> ordered = Ordered();
                if (index is string)
                {
                    Worksheet found = ordered.Find(s => string.Equals(s.Name, (string)index, StringComparison.OrdinalIgnoreCase));
                    if (found == null)
                    {
                        throw new ArgumentException("The workbook has no sheet named " + index);
                    }
                    return found;
                }
                return ordered[Convert.ToInt32(index) - 1];
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds Count new worksheets (one when not given) before the sheet Before, after the sheet
        /// After, or else before the active sheet, and activates the last one added.
        /// </summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int count = Application.IsGiven(Count) ? Convert.ToInt32(Count) : 1;
            Worksheet added = null;
            for (int i = 0; i < count; i++)
            {
                int position;
                if (Before is _Worksheet)
                {
                    position = ((_Worksheet)Before).XL.Position;
                }
                else if (After is _Worksheet)
                {
                    position = ((_Worksheet)After).XL.Position + 1;
                }
                else if (workbook.ActiveSheet != null)
                {
                    position = ((_Worksheet)workbook.ActiveSheet).XL.Position;
                }
                else
                {
                    position = workbook.XL.Worksheets.Count + 1;
                }
                added = Attach(workbook.XL.Worksheets.Add(NextName(), position));
                added.Activate();
            }
            return added;
        }

        public IEnumerator GetEnumerator()
        {
            return Ordered().GetEnumerator();
        }
        #endregion

        #region Helpers
        internal Worksheet Attach(IXLWorksheet sheet)
        {
            Worksheet worksheet = new Worksheet(workbook, sheet);
            items.Add(worksheet);
            return worksheet;
        }

        internal void Detach(_Worksheet sheet)
        {
            items.Remove((Worksheet)sheet);
        }

        /// <summary>
        /// The sheet marked active in the file, or the first visible one.
        /// </summary>
        internal Worksheet ActiveFromFile()
        {
            List<Worksheet> ordered = Ordered();
            return ordered.FirstOrDefault(s => s.XL.TabActive) ?? ordered.FirstOrDefault(s => s.XL.Visibility == XLWorksheetVisibility.Visible) ?? ordered[0];
        }

        private List<Worksheet> Ordered()
        {
            return items.OrderBy(s => s.XL.Position).ToList();
        }

        private string NextName()
        {
            int number = items.Count + 1;
            while (items.Exists(s => string.Equals(s.Name, "Sheet" + number, StringComparison.OrdinalIgnoreCase)))
            {
                number++;
            }
            return "Sheet" + number;
        }
        #endregion
    }
}
