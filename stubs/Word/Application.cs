// Stand-in for Word's Application object: no Word process; documents are kept in memory.
using System;
using System.IO;
using System.Reflection;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The host program: its open documents, the selection and the window view.
    /// </summary>
    public class _Application
    {
        public _Application()
        {
            Documents = new Documents(this);
            ActiveWindow = new Window(this);
        }

        public Documents Documents { get; private set; }

        /// <summary>
        /// The document last added or activated; null when none is open.
        /// </summary>
        public Document ActiveDocument { get; internal set; }

        /// <summary>
        /// The insertion point or selected part of the active document.
        /// </summary>
        public Selection Selection
        {
            get
            {
                if (ActiveDocument == null)
                {
                    throw new InvalidOperationException("No document is open.");
                }
                return ActiveDocument.Selection;
            }
        }

        public Window ActiveWindow { get; private set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Closes every document without saving. The object stays usable.
        /// </summary>
        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            Documents.CloseAll();
        }

        /// <summary>
        /// Closes every document without saving.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Documents.CloseAll();
        }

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
    }

    /// <summary>
    /// The host program.
    /// </summary>
    public class Application : _Application
    {
    }

    /// <summary>
    /// The window of the program: which part of the document (body, header, footer) is edited.
    /// </summary>
    public class Window
    {
        private readonly _Application application;

        internal Window(_Application application)
        {
            this.application = application;
            ActivePane = new Pane(application);
        }

        public Pane ActivePane { get; private set; }

        public Selection Selection
        {
            get { return application.Selection; }
        }
    }

    /// <summary>
    /// A pane of the window.
    /// </summary>
    public class Pane
    {
        internal Pane(_Application application)
        {
            View = new View(application);
        }

        public View View { get; private set; }
    }

    /// <summary>
    /// The view of a pane. Setting SeekView moves the selection to the end of the first
    /// section's header or footer, or back to the start of the body.
    /// </summary>
    public class View
    {
        private readonly _Application application;
        private WdSeekView seekView;

        internal View(_Application application)
        {
            this.application = application;
        }

        public WdSeekView SeekView
        {
            get { return seekView; }
            set
            {
                seekView = value;
                Document document = application.ActiveDocument;
                if (document == null)
                {
                    return;
                }
                switch (value)
                {
                    case WdSeekView.wdSeekCurrentPageHeader: document.Selection.MoveToEnd(document.Header); break;
                    case WdSeekView.wdSeekCurrentPageFooter: document.Selection.MoveToEnd(document.Footer); break;
                    default: document.Selection.MoveToStart(document.Body); break;
                }
            }
        }
    }
}
