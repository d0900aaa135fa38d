// Stand-in for Word's Selection object: an insertion point in a story, or a selected field that typing replaces.
using System;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Where typed text goes: before a run of a paragraph. After Field.Select the field is
    /// selected, and the next typing, break or paste replaces it.
    /// </summary>
    public class Selection
    {
        #region Variables
        private readonly Document document;
        internal Story Story;
        internal Block Paragraph;
        internal int Index;
        internal Run Selected;
        #endregion

        #region Constructor
        internal Selection(Document document)
        {
            this.document = document;
            Font = new Font(null);
            MoveToStart(document.Body);
        }
        #endregion

        #region Properties
        internal Document Owner
        {
            get { return document; }
        }

        /// <summary>
        /// Font of the text typed next.
        /// </summary>
        public Font Font { get; private set; }

        /// <summary>
        /// The selected part (the insertion point, or the selected field).
        /// </summary>
        public Range Range
        {
            get { return Range.AtSelection(this); }
        }

        /// <summary>
        /// The header or footer that holds the selection; the first section's header when the
        /// selection is in the body.
        /// </summary>
        public HeaderFooter HeaderFooter
        {
            get { return Story == document.Footer ? document.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary] : document.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary]; }
        }

        /// <summary>
        /// The fields of the document; adding one puts it at the selection.
        /// </summary>
        public Fields Fields
        {
            get { return document.Fields; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Types text at the selection in the selection's font.
        /// </summary>
        public void TypeText(string Text)
        {
            Insert(new Run { Text = Text ?? string.Empty, FontName = Font.FontName, FontSize = Font.FontSize, Bold = Font.IsBold });
        }

        /// <summary>
        /// Inserts a page break (other breaks are taken as a new line).
        /// </summary>
        public void InsertBreak(object Type = null)
        {
            if (Type is WdBreakType && (WdBreakType)Type != WdBreakType.wdPageBreak && (WdBreakType)Type != WdBreakType.wdSectionBreakNextPage)
            {
                Insert(new Run { Text = "\r" });
                return;
            }
            Insert(new Run { PageBreak = true });
        }

        /// <summary>
        /// Deletes the selected field; an insertion point deletes nothing.
        /// </summary>
        public void Delete(ref object Unit, ref object Count)
        {
            TakeSelected();
        }

        /// <summary>
        /// Deletes the selected field; an insertion point deletes nothing.
        /// </summary>
        public void Delete(object Unit = null, object Count = null)
        {
            TakeSelected();
        }
        #endregion

        #region Helpers
        internal void MoveToStart(Story story)
        {
            Story = story;
            Paragraph = story.Blocks.Count > 0 && story.Blocks[0].Table == null ? story.Blocks[0] : InsertParagraph(story, 0);
            Index = 0;
            Selected = null;
        }

        internal void MoveToEnd(Story story)
        {
            Story = story;
            Paragraph = story.LastParagraph();
            Index = Paragraph.Runs.Count;
            Selected = null;
        }

        internal void SelectRun(Story story, Block paragraph, Run run)
        {
            Story = story;
            Paragraph = paragraph;
            Index = paragraph.Runs.IndexOf(run);
            Selected = run;
        }

        internal void Insert(Run run)
        {
            TakeSelected();
            Paragraph.Runs.Insert(Index, run);
            Index++;
        }

        /// <summary>
        /// Inserts the clipboard's text (rich text is read for its plain text).
        /// </summary>
        internal void Paste()
        {
            string text = string.Empty;
            if (Clipboard.ContainsText(TextDataFormat.Rtf))
            {
                using (RichTextBox box = new RichTextBox())
                {
                    box.Rtf = Clipboard.GetText(TextDataFormat.Rtf);
                    text = box.Text;
                }
            }
            else if (Clipboard.ContainsText())
            {
                text = Clipboard.GetText();
            }
            TypeText(text);
        }

        /// <summary>
        /// The block after the selection's paragraph, where a table is put.
        /// </summary>
        internal int BlockIndexAfter()
        {
            return Story.Blocks.IndexOf(Paragraph) + 1;
        }

        private void TakeSelected()
        {
            if (Selected != null)
            {
                int at = Paragraph.Runs.IndexOf(Selected);
                if (at >= 0)
                {
                    Paragraph.Runs.RemoveAt(at);
                    Index = at;
                }
                Selected = null;
            }
        }

        private static Block InsertParagraph(Story story, int at)
        {
            Block block = new Block();
            story.Blocks.Insert(at, block);
            return block;
        }
        #endregion
    }
}
