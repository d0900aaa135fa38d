// Stand-in content model of a Word document: paragraphs of runs (text, merge fields, page breaks) and tables.
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A piece of a paragraph: text in one font, a field, or a page break.
    /// </summary>
    internal class Run
    {
        public string Text = string.Empty;
        public string FontName;
        public double FontSize;
        public bool Bold;
        public bool PageBreak;

        /// <summary>
        /// Field code (such as " MERGEFIELD F1 \* MERGEFORMAT "); null for plain text.
        /// </summary>
        public string FieldCode;
        public WdFieldType FieldType;
    }

    /// <summary>
    /// A paragraph, or a table standing where a paragraph stands.
    /// </summary>
    internal class Block
    {
        public List<Run> Runs = new List<Run>();
        public WdParagraphAlignment Alignment;
        public Table Table;

        /// <summary>
        /// The paragraph's text; a field shows its code's name in braces.
        /// </summary>
        public string Text
        {
            get
            {
                StringBuilder text = new StringBuilder();
                foreach (Run run in Runs)
                {
                    if (run.FieldCode == null)
                    {
                        text.Append(run.Text);
                    }
                }
                return text.ToString();
            }
        }
    }

    /// <summary>
    /// An ordered list of blocks: a document's body, a header or a footer, or a table cell.
    /// </summary>
    internal class Story
    {
        public List<Block> Blocks = new List<Block>();

        /// <summary>
        /// Font of text set on the whole story.
        /// </summary>
        public string FontName;
        public double FontSize;
        public bool Bold;

        public Block LastParagraph()
        {
            if (Blocks.Count == 0 || Blocks[Blocks.Count - 1].Table != null)
            {
                Blocks.Add(new Block());
            }
            return Blocks[Blocks.Count - 1];
        }

        public string Text
        {
            get
            {
                List<string> lines = new List<string>();
                foreach (Block block in Blocks)
                {
                    lines.Add(block.Table != null ? block.Table.Text : block.Text);
                }
                return string.Join("\r", lines.ToArray());
            }
        }

        public void SetText(string text)
        {
            Blocks.Clear();
            foreach (string line in (text ?? string.Empty).Replace("\r\n", "\r").Replace('\n', '\r').Split('\r'))
            {
                Block block = new Block();
                block.Runs.Add(new Run { Text = line, FontName = FontName, FontSize = FontSize, Bold = Bold });
                Blocks.Add(block);
            }
        }
    }
}

namespace Microsoft.Office.Interop.Word
{
    internal static class StoryWalk
    {
        /// <summary>
        /// Every paragraph of the story, tables' cells included, in reading order.
        /// </summary>
        public static IEnumerable<KeyValuePair<Story, Block>> Paragraphs(Story story)
        {
            foreach (Block block in story.Blocks)
            {
                if (block.Table == null)
                {
                    yield return new KeyValuePair<Story, Block>(story, block);
                    continue;
                }
                foreach (Story cell in block.Table.CellStories())
                {
                    foreach (KeyValuePair<Story, Block> inner in Paragraphs(cell))
                    {
                        yield return inner;
                    }
                }
            }
        }
    }
}
