// Stand-in for Word's Documents collection: new documents, blank or copied from a .docx template.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The documents open in one Application.
    /// </summary>
    public class Documents : IEnumerable
    {
        private readonly _Application application;
        private readonly List<Document> items = new List<Document>();

        internal Documents(_Application application)
        {
            this.application = application;
        }

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// As Add(ref Template); the other arguments are not used.
        /// </summary>
        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            return Add(ref Template);
        }

        /// <summary>
        /// A new document with the content of the .docx file Template (a blank one when it is
        /// not given), made active. The template file is not changed.
        /// </summary>
        public Document Add(ref object Template)
        {
            Document document = new Document(application, _Application.IsGiven(Template) ? _Application.HostPath(Template) : null);
            items.Add(document);
            document.Activate();
            return document;
        }

        /// <summary>
        /// As Add(ref Template); the other arguments are not used.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return Add(ref Template);
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal void Remove(Document document)
        {
            items.Remove(document);
            if (application.ActiveDocument == document)
            {
                application.ActiveDocument = items.Count > 0 ? items[items.Count - 1] : null;
            }
        }

        internal void CloseAll()
        {
            foreach (Document document in items.ToArray())
            {
                document.Close(WdSaveOptions.wdDoNotSaveChanges);
            }
        }
    }
}
