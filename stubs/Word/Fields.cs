// Stand-in for Word's Fields and Field objects: merge, page and page-count fields of the stand-in content model.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The fields of one story, in reading order.
    /// </summary>
    public class Fields : IEnumerable
    {
        private readonly Document document;
        private readonly Story story;

        internal Fields(Document document, Story story)
        {
            this.document = document;
            this.story = story;
        }

        public int Count
        {
            get { return List().Count; }
        }

        /// <summary>
        /// Puts a field of the given type (page number, page count) at the selection.
        /// </summary>
        public Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting)
        {
            WdFieldType type = Type is WdFieldType ? (WdFieldType)Type : WdFieldType.wdFieldEmpty;
            string code = type == WdFieldType.wdFieldPage ? " PAGE " : type == WdFieldType.wdFieldNumPages ? " NUMPAGES " : " " + (Text as string ?? string.Empty) + " ";
            Run run = new Run { FieldCode = code, FieldType = type };
            Selection selection = document.Selection;
            selection.Insert(run);
            return new Field(document, selection.Story, selection.Paragraph, run);
        }

        public IEnumerator GetEnumerator()
        {
            return List().GetEnumerator();
        }

        private List<Field> List()
        {
            List<Field> fields = new List<Field>();
            foreach (KeyValuePair<Story, Block> pair in StoryWalk.Paragraphs(story))
            {
                foreach (Run run in pair.Value.Runs)
                {
                    if (run.FieldCode != null)
                    {
                        fields.Add(new Field(document, pair.Key, pair.Value, run));
                    }
                }
            }
            return fields;
        }
    }

    /// <summary>
    /// One field.
    /// </summary>
    public class Field
    {
        private readonly Document document;
        private readonly Story story;
        private readonly Block paragraph;
        private readonly Run run;

        internal Field(Document document, Story story, Block paragraph, Run run)
        {
            this.document = document;
            this.story = story;
            this.paragraph = paragraph;
            this.run = run;
        }

        /// <summary>
        /// The field code, such as " MERGEFIELD F1 \* MERGEFORMAT ".
        /// </summary>
        public Range Code
        {
            get { return Range.OfFieldCode(document, story, paragraph, run); }
        }

        public WdFieldType Type
        {
            get { return run.FieldType; }
        }

        /// <summary>
        /// Selects the field, so that the next typing replaces it.
        /// </summary>
        public void Select()
        {
            document.Selection.SelectRun(story, paragraph, run);
        }

        /// <summary>
        /// Removes the field from the document.
        /// </summary>
        public void Delete()
        {
            paragraph.Runs.Remove(run);
        }

        /// <summary>
        /// Fields are worked out when the document is written; nothing to do here.
        /// </summary>
        public bool Update()
        {
            return true;
        }
    }
}
