// Stand-in for Word's Range, Font and ParagraphFormat objects over the stand-in content model.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A part of a document: a whole story (body, header, footer, table cell), one paragraph,
    /// a field's code, or the selection.
    /// </summary>
    public class Range
    {
        #region Variables
        private Story story;
        private Block paragraph;
        private Run fieldRun;
        private Selection selection;
        private Document document;
        #endregion

        #region Constructors
        private Range()
        {
        }

        internal static Range OfStory(Document document, Story story)
        {
            return new Range { document = document, story = story };
        }

        internal static Range OfParagraph(Document document, Story story, Block paragraph)
        {
            return new Range { document = document, story = story, paragraph = paragraph };
        }

        internal static Range OfFieldCode(Document document, Story story, Block paragraph, Run fieldRun)
        {
            return new Range { document = document, story = story, paragraph = paragraph, fieldRun = fieldRun };
        }

        internal static Range AtSelection(Selection selection)
        {
            return new Range { selection = selection };
        }
        #endregion

        #region Properties
        /// <summary>
        /// The text of the part (paragraphs separated by "\r"); a fieldRun code range gives the
        /// code. Setting it replaces the part's text.
        /// </summary>
        public string Text
        {
            get
            {
                if (selection != null)
                {
                    return selection.Selected != null ? selection.Selected.Text : string.Empty;
                }
                if (fieldRun != null)
                {
                    return fieldRun.FieldCode;
                }
                return paragraph != null ? paragraph.Text : story.Text;
            }
            set
            {
                if (selection != null)
                {
                    selection.TypeText(value);
                }
                else if (fieldRun != null)
                {
                    fieldRun.FieldCode = value;
                }
                else if (paragraph != null)
                {
                    Run first = paragraph.Runs.Count > 0 ? paragraph.Runs[0] : new Run();
                    paragraph.Runs.Clear();
                    paragraph.Runs.Add(new Run { Text = value ?? string.Empty, FontName = first.FontName, FontSize = first.FontSize, Bold = first.Bold });
                }
                else
                {
                    story.SetText(value);
                }
            }
        }

        public Font Font
        {
            get { return selection != null ? selection.Font : new Font(this); }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(this); }
        }

        /// <summary>
        /// The fields inside the part.
        /// </summary>
        public Fields Fields
        {
            get { return selection != null ? new Fields(selection.Owner, selection.Story) : new Fields(document, story); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Puts the clipboard's text in place of the part (at the selection for the selection).
        /// </summary>
        public void Paste()
        {
            if (selection != null)
            {
                selection.Paste();
                return;
            }
            Selection at = document.Selection;
            at.MoveToEnd(story);
            Text = string.Empty;
            at.MoveToEnd(story);
            at.Paste();
        }

        /// <summary>
        /// Selects the part: a fieldRun is selected, else the insertion point goes to its end.
        /// </summary>
        public void Select()
        {
            if (selection != null)
            {
                return;
            }
            if (fieldRun != null)
            {
                document.Selection.SelectRun(story, paragraph, fieldRun);
            }
            else if (paragraph != null)
            {
                document.Selection.SelectRun(story, paragraph, null);
                document.Selection.Index = paragraph.Runs.Count;
            }
            else
            {
                document.Selection.MoveToEnd(story);
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// The paragraphs the part covers.
        /// </summary>
        internal IEnumerable<Block> Paragraphs()
        {
            if (selection != null)
            {
                return new Block[] { selection.Paragraph };
            }
            if (paragraph != null)
            {
                return new Block[] { paragraph };
            }
            List<Block> blocks = new List<Block>();
            foreach (KeyValuePair<Story, Block> pair in StoryWalk.Paragraphs(story))
            {
                blocks.Add(pair.Value);
            }
            return blocks;
        }

        /// <summary>
        /// Applies a font change to the part's text, and to text set on a whole story later.
        /// </summary>
        internal void ApplyFont(Action<Run> change)
        {
            if (paragraph == null && fieldRun == null && story != null)
            {
                Run defaults = new Run { FontName = story.FontName, FontSize = story.FontSize, Bold = story.Bold };
                change(defaults);
                story.FontName = defaults.FontName;
                story.FontSize = defaults.FontSize;
                story.Bold = defaults.Bold;
            }
            foreach (Block block in Paragraphs())
            {
                foreach (Run run in block.Runs)
                {
                    change(run);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// The font of a range, or of the text typed next at the selection.
    /// </summary>
    public class Font
    {
        private readonly Range range;
        internal string FontName;
        internal double FontSize;
        internal bool IsBold;

        internal Font(Range range)
        {
            this.range = range;
        }

        public string Name
        {
            get { return FontName; }
            set { FontName = value; Apply(r => r.FontName = value); }
        }

        public float Size
        {
            get { return (float)FontSize; }
            set { FontSize = value; Apply(r => r.FontSize = value); }
        }

        /// <summary>
        /// 1 (or any non-zero) for bold, 0 for regular.
        /// </summary>
        public int Bold
        {
            get { return IsBold ? 1 : 0; }
            set { IsBold = value != 0; bool bold = IsBold; Apply(r => r.Bold = bold); }
        }

        private void Apply(Action<Run> change)
        {
            if (range != null)
            {
                range.ApplyFont(change);
            }
        }
    }

    /// <summary>
    /// The paragraph settings of a range.
    /// </summary>
    public class ParagraphFormat
    {
        private readonly Range range;

        internal ParagraphFormat(Range range)
        {
            this.range = range;
        }

        public WdParagraphAlignment Alignment
        {
            get
            {
                foreach (Block block in range.Paragraphs())
                {
                    return block.Alignment;
                }
                return WdParagraphAlignment.wdAlignParagraphLeft;
            }
            set
            {
                foreach (Block block in range.Paragraphs())
                {
                    block.Alignment = value;
                }
            }
        }
    }
}
