// Stand-in for Excel's Workbook object: one workbook held as a ClosedXML XLWorkbook and saved through it.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One open workbook. The file it was opened from (FullName) is only written by Save,
    /// SaveAs or Close with SaveChanges.
    /// </summary>
    public class _Workbook
    {
        #region Variables
        private _Worksheet activeSheet;
        private MemoryStream lastSaved;
        #endregion

        #region Constructor
        internal _Workbook(Application application, XLWorkbook book, string fullName)
        {
            Application = application;
            XL = book;
            FullName = fullName;
            Name = fullName == null ? null : System.IO.Path.GetFileName(fullName);
            Worksheets = new Sheets(this);
            foreach (IXLWorksheet sheet in book.Worksheets)
            {
                Worksheets.Attach(sheet);
            }
            if (Worksheets.Count > 0)
            {
                activeSheet = Worksheets.ActiveFromFile();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The workbook as ClosedXML holds it.
        /// </summary>
        internal XLWorkbook XL { get; private set; }

        public Application Application { get; private set; }

        /// <summary>
        /// File name, or "BookN" for a workbook that has no file yet.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Full path of the workbook's file; null until the workbook is saved.
        /// </summary>
        public string FullName { get; private set; }

        /// <summary>
        /// The worksheets in tab order.
        /// </summary>
        public Sheets Worksheets { get; private set; }

        /// <summary>
        /// The sheets in tab order (only worksheets are held).
        /// </summary>
        public Sheets Sheets
        {
            get { return Worksheets; }
        }

        /// <summary>
        /// The sheet last activated.
        /// </summary>
        public dynamic ActiveSheet
        {
            get { return activeSheet; }
        }

        /// <summary>
        /// True while nothing has been changed since the last save; set by the caller only.
        /// </summary>
        public bool Saved { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Makes this the application's active workbook.
        /// </summary>
        public void Activate()
        {
            Application.ActiveWorkbook = (Workbook)this;
        }

        /// <summary>
        /// Writes the workbook to its file; a workbook that has no file yet is saved under its
        /// name in the user's documents folder, as Excel does.
        /// </summary>
        public void Save()
        {
            if (FullName == null)
            {
                SaveAs(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Name + ".xlsx"));
                return;
            }
            Write(FullName);
        }

        /// <summary>
        /// Writes the workbook to Filename (always in the Office Open XML format) and binds the
        /// workbook to that file. The other arguments are accepted and not used.
        /// </summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string path = Application.IsGiven(Filename) ? Application.HostPath(Filename) : FullName;
            if (path == null)
            {
                throw new ArgumentException("No file name was given.", "Filename");
            }
            Write(path);
            FullName = path;
            Name = System.IO.Path.GetFileName(path);
        }

        /// <summary>
        /// Writes the printed cells of every visible sheet, in tab order, to Filename (".pdf" is
        /// added when missing) as one PDF. Only the PDF type is supported.
        /// </summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename = null, object Quality = null, object IncludeDocProperties = null,
            object IgnorePrintAreas = null, object From = null, object To = null, object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            SheetPdfWriter.CheckType(Type);
            List<_Worksheet> visible = new List<_Worksheet>();
            foreach (Worksheet sheet in Worksheets)
            {
                if (sheet.Visible == XlSheetVisibility.xlSheetVisible)
                {
                    visible.Add(sheet);
                }
            }
            SheetPdfWriter.Write(visible, SheetPdfWriter.PdfPath(Filename));
        }

        /// <summary>
        /// Closes the workbook; when SaveChanges is true it is saved first (to Filename when that
        /// is given).
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Application.IsGiven(SaveChanges) && Convert.ToBoolean(SaveChanges))
            {
                if (Application.IsGiven(Filename))
                {
                    SaveAs(Filename);
                }
                else
                {
                    Save();
                }
            }
            Application.Workbooks.Remove((Workbook)this);
            XL.Dispose();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Makes sheet the active sheet of this workbook and this the active workbook.
        /// </summary>
        internal void SetActiveSheet(_Worksheet sheet)
        {
            activeSheet = sheet;
            sheet.XL.SetTabActive();
            Activate();
        }

        /// <summary>
        /// Writes the workbook through a memory buffer, so that any file name is accepted. The
        /// buffer is kept: ClosedXML reads the last saved package again on the next save.
        /// </summary>
        private void Write(string path)
        {
            MemoryStream buffer = new MemoryStream();
            XL.SaveAs(buffer);
            File.WriteAllBytes(path, buffer.ToArray());
            lastSaved = buffer;
            Saved = true;
        }
        #endregion
    }

    /// <summary>
    /// One open workbook.
    /// </summary>
    public class Workbook : _Workbook
    {
        internal Workbook(Application application, XLWorkbook book, string fullName)
            : base(application, book, fullName)
        {
        }
    }
}
