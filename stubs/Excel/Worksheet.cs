// Stand-in for Excel's Worksheet object: one sheet of a ClosedXML workbook; late-bound calls such as ActiveSheet.Range("A1") are answered too.
using System;
using System.Dynamic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One worksheet. Late-bound code (through ActiveSheet) may call Range and Cells as methods,
    /// which TryInvokeMember answers.
    /// </summary>
    public class _Worksheet : DynamicObject
    {
        #region Constructor
        internal _Worksheet(_Workbook workbook, IXLWorksheet sheet)
        {
            Workbook = workbook;
            XL = sheet;
            PageSetup = new PageSetup(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The sheet as ClosedXML holds it.
        /// </summary>
        internal IXLWorksheet XL { get; private set; }

        internal _Workbook Workbook { get; private set; }

        public Application Application
        {
            get { return Workbook.Application; }
        }

        /// <summary>
        /// The workbook that holds the sheet.
        /// </summary>
        public dynamic Parent
        {
            get { return Workbook; }
        }

        public string Name
        {
            get { return XL.Name; }
            set { XL.Name = value; }
        }

        /// <summary>
        /// One-based tab position.
        /// </summary>
        public int Index
        {
            get { return XL.Position; }
        }

        public XlSheetVisibility Visible
        {
            get
            {
                switch (XL.Visibility)
                {
                    case XLWorksheetVisibility.Hidden: return XlSheetVisibility.xlSheetHidden;
                    case XLWorksheetVisibility.VeryHidden: return XlSheetVisibility.xlSheetVeryHidden;
                    default: return XlSheetVisibility.xlSheetVisible;
                }
            }
            set
            {
                switch (value)
                {
                    case XlSheetVisibility.xlSheetHidden: XL.Visibility = XLWorksheetVisibility.Hidden; break;
                    case XlSheetVisibility.xlSheetVeryHidden: XL.Visibility = XLWorksheetVisibility.VeryHidden; break;
                    default: XL.Visibility = XLWorksheetVisibility.Visible; break;
                }
            }
        }

        /// <summary>
        /// The whole sheet as a range; indexing it with addresses ("A1", "B2:D4") or two corners
        /// gives a part of the sheet.
        /// </summary>
        public Range Range
        {
            get { return WholeSheet(); }
        }

        /// <summary>
        /// The whole sheet as a range; indexing it with a row and a column gives one cell.
        /// </summary>
        public Range Cells
        {
            get { return WholeSheet(); }
        }

        /// <summary>
        /// The rectangle from the first to the last cell that holds a value; A1 when none does.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                IXLRange used = XL.RangeUsed();
                if (used == null)
                {
                    return new Range(this, 1, 1, 1, 1);
                }
                return new Range(this, used.RangeAddress.FirstAddress.RowNumber, used.RangeAddress.FirstAddress.ColumnNumber,
                    used.RangeAddress.LastAddress.RowNumber, used.RangeAddress.LastAddress.ColumnNumber);
            }
        }

        public PageSetup PageSetup { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// The range of one address, or the rectangle spanning Cell1 and Cell2 (addresses or
        /// ranges).
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return WholeSheet().Resolve(Cell1, Cell2);
        }

        /// <summary>
        /// Makes this the active sheet of its workbook.
        /// </summary>
        public void Activate()
        {
            Workbook.SetActiveSheet(this);
        }

        /// <summary>
        /// Selects the sheet, which makes it active.
        /// </summary>
        public void Select(object Replace = null)
        {
            Activate();
        }

        /// <summary>
        /// Copies the sheet before the sheet Before or after the sheet After (in that sheet's
        /// workbook), or else into a new workbook. The copy is activated.
        /// </summary>
        public void Copy(object Before = null, object After = null)
        {
            _Worksheet anchor = Before as _Worksheet ?? After as _Worksheet;
            _Workbook target = anchor != null ? anchor.Workbook : Application.Workbooks.Add();
            string name = UniqueName(target, Name);
            IXLWorksheet copy = XL.CopyTo(target.XL, name);
            if (anchor != null)
            {
                copy.Position = anchor.XL.Position + (Before is _Worksheet ? 0 : 1);
            }
            else
            {
                IXLWorksheet blank = target.XL.Worksheets.Worksheet(1);
                ((Workbook)target).Worksheets.Detach(((Workbook)target).Worksheets[1]);
                blank.Delete();
            }
            target.Worksheets.Attach(copy).Activate();
        }

        /// <summary>
        /// Deletes the sheet from its workbook.
        /// </summary>
        public void Delete()
        {
            Workbook.Worksheets.Detach(this);
            XL.Delete();
        }

        /// <summary>
        /// Saves the whole workbook under Filename, as Excel does for workbook file formats.
        /// </summary>
        public void SaveAs(string Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AddToMru = null, object TextCodepage = null,
            object TextVisualLayout = null, object Local = null)
        {
            Workbook.SaveAs(Filename);
        }

        /// <summary>
        /// Writes the printed part of the sheet to Filename (".pdf" is added when missing) as a
        /// PDF. Only the PDF type is supported.
        /// </summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename = null, object Quality = null, object IncludeDocProperties = null,
            object IgnorePrintAreas = null, object From = null, object To = null, object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            SheetPdfWriter.CheckType(Type);
            SheetPdfWriter.Write(new _Worksheet[] { this }, SheetPdfWriter.PdfPath(Filename));
        }

        /// <summary>
        /// Answers late-bound calls of Range(...) and Cells(...).
        /// </summary>
        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            if (binder.Name == "Range" && args.Length >= 1 && args.Length <= 2)
            {
                result = get_Range(args[0], args.Length > 1 ? args[1] : null);
                return true;
            }
            if (binder.Name == "Cells" && args.Length == 2)
            {
                result = WholeSheet()[args[0], args[1]];
                return true;
            }
            result = null;
            return false;
        }
        #endregion

        #region Helpers
        private Range WholeSheet()
        {
            return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber);
        }

        private static string UniqueName(_Workbook target, string name)
        {
            string candidate = name;
            int number = 2;
            while (target.XL.Worksheets.Contains(candidate))
            {
                string suffix = " (" + number++ + ")";
                candidate = (name.Length + suffix.Length > 31 ? name.Substring(0, 31 - suffix.Length) : name) + suffix;
            }
            return candidate;
        }
        #endregion
    }

    /// <summary>
    /// One worksheet.
    /// </summary>
    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook workbook, IXLWorksheet sheet)
            : base(workbook, sheet)
        {
        }
    }
}
