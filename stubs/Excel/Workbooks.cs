// Stand-in for Excel's Workbooks collection: opens files and adds new workbooks through ClosedXML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The workbooks open in one Application, in the order they were opened.
    /// </summary>
    public class Workbooks : IEnumerable
    {
        #region Variables
        private readonly Application application;
        private readonly List<Workbook> items = new List<Workbook>();
        #endregion

        #region Constructor
        internal Workbooks(Application application)
        {
            this.application = application;
        }
        #endregion

        #region Properties
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// A workbook by one-based position or by name.
        /// </summary>
        public Workbook this[object index]
        {
            get
            {
                if (index is string)
                {
                    Workbook found = items.Find(w => string.Equals(w.Name, (string)index, StringComparison.OrdinalIgnoreCase));
                    if (found == null)
                    {
                        throw new ArgumentException("No open workbook is named " + index);
                    }
                    return found;
                }
                return items[Convert.ToInt32(index) - 1];
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Opens the workbook file (Office Open XML) and makes it active. A file that is open
        /// already is activated and returned again. The other arguments are accepted and not used.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string path = Application.HostPath(Filename);
            Workbook open = items.Find(w => string.Equals(w.FullName, path, StringComparison.Ordinal));
            if (open != null)
            {
                open.Activate();
                return open;
            }

            // ClosedXML reads the package it was opened from again when it saves, so the bytes stay open in memory.
            XLWorkbook book = new XLWorkbook(new MemoryStream(File.ReadAllBytes(path)));
            return Register(new Workbook(application, book, path));
        }

        /// <summary>
        /// Adds a workbook: a copy of the file named by Template, or else a new workbook with one
        /// sheet. The new workbook is active and has no file until it is saved.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            XLWorkbook book;
            if (Template is string)
            {
                book = new XLWorkbook(new MemoryStream(File.ReadAllBytes(Application.HostPath(Template))));
            }
            else
            {
                book = new XLWorkbook();
                book.Worksheets.Add("Sheet1");
            }
            return Register(new Workbook(application, book, null));
        }

        /// <summary>
        /// Closes every workbook without saving.
        /// </summary>
        public void Close()
        {
            foreach (Workbook book in items.ToArray())
            {
                book.Close(false);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }
        #endregion

        #region Helpers
        private Workbook Register(Workbook book)
        {
            items.Add(book);
            if (book.Name == null)
            {
                book.Name = "Book" + items.Count;
            }
            book.Activate();
            return book;
        }

        internal void Remove(Workbook book)
        {
            items.Remove(book);
            if (application.ActiveWorkbook == book)
            {
                application.ActiveWorkbook = items.Count > 0 ? items[items.Count - 1] : null;
            }
        }
        #endregion
    }
}
