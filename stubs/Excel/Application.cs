// Stand-in for Excel's Application object: no Excel process, the open workbooks are kept in memory and read and written through ClosedXML.
using System;
using System.IO;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The host program: its open workbooks and which of them is active.
    /// </summary>
    public class Application
    {
        #region Constructor
        public Application()
        {
            Workbooks = new Workbooks(this);
            DisplayAlerts = true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The open workbooks.
        /// </summary>
        public Workbooks Workbooks { get; private set; }

        /// <summary>
        /// The workbook last opened, added or activated; null when none is open.
        /// </summary>
        public Workbook ActiveWorkbook { get; internal set; }

        /// <summary>
        /// The active sheet of the active workbook; null when no workbook is open.
        /// </summary>
        public dynamic ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        /// <summary>
        /// Whether the program's window would be shown; there is no window here.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Whether prompts would be shown; no prompt is ever shown here.
        /// </summary>
        public bool DisplayAlerts { get; set; }

        public bool ScreenUpdating { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Closes every open workbook without saving. The object stays usable.
        /// </summary>
        public void Quit()
        {
            Workbooks.Close();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// True when an optional argument was given (not null and not Missing).
        /// </summary>
        internal static bool IsGiven(object value)
        {
            return value != null && !(value is Missing);
        }

        /// <summary>
        /// The file path the program gave, with Windows separators turned into this system's.
        /// </summary>
        internal static string HostPath(object fileName)
        {
            string path = Convert.ToString(fileName);
            if (Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }
            return Path.GetFullPath(path);
        }
        #endregion
    }
}
