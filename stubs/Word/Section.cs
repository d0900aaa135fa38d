// Stand-in for Word's Sections, Section, HeadersFooters, HeaderFooter, Shapes, Shape, Paragraphs, Paragraph and TablesOfContents objects.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The sections of a document. All sections share the document's one header and footer.
    /// </summary>
    public class Sections : IEnumerable
    {
        private readonly Document document;

        internal Sections(Document document)
        {
            this.document = document;
        }

        public int Count
        {
            get { return document.SectionCount; }
        }

        /// <summary>
        /// The section at the one-based position; throws past the last one.
        /// </summary>
        public Section this[int index]
        {
            get
            {
                if (index < 1 || index > document.SectionCount)
                {
                    throw new System.ArgumentOutOfRangeException("index", "The document has " + document.SectionCount + " section(s).");
                }
                return new Section(document);
            }
        }

        public IEnumerator GetEnumerator()
        {
            List<Section> sections = new List<Section>();
            for (int i = 1; i <= Count; i++)
            {
                sections.Add(this[i]);
            }
            return sections.GetEnumerator();
        }
    }

    /// <summary>
    /// One section.
    /// </summary>
    public class Section
    {
        internal Section(Document document)
        {
            Headers = new HeadersFooters(document, document.Header, document.HeaderShapes);
            Footers = new HeadersFooters(document, document.Footer, document.FooterShapes);
        }

        public HeadersFooters Headers { get; private set; }

        public HeadersFooters Footers { get; private set; }
    }

    /// <summary>
    /// The headers (or footers) of a section, by kind; every kind gives the same one here.
    /// </summary>
    public class HeadersFooters
    {
        private readonly HeaderFooter item;

        internal HeadersFooters(Document document, Story story, List<Shape> shapes)
        {
            item = new HeaderFooter(document, story, shapes);
        }

        public HeaderFooter this[WdHeaderFooterIndex index]
        {
            get { return item; }
        }
    }

    /// <summary>
    /// A header or footer: its text and its pictures.
    /// </summary>
    public class HeaderFooter
    {
        private readonly Document document;
        private readonly Story story;

        internal HeaderFooter(Document document, Story story, List<Shape> shapes)
        {
            this.document = document;
            this.story = story;
            Shapes = new Shapes(shapes);
        }

        public Range Range
        {
            get { return Range.OfStory(document, story); }
        }

        public Shapes Shapes { get; private set; }
    }

    /// <summary>
    /// The pictures of a header or footer.
    /// </summary>
    public class Shapes : IEnumerable
    {
        private readonly List<Shape> items;

        internal Shapes(List<Shape> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Adds the picture file FileName; the position and size arguments are not used here
        /// (set Left, Top, Width and Height on the shape).
        /// </summary>
        public Shape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Left, ref object Top,
            ref object Width, ref object Height, ref object Anchor)
        {
            Shape shape = new Shape { FileName = FileName };
            items.Add(shape);
            return shape;
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }
    }

    /// <summary>
    /// A picture in a header or footer, with its place and size in points.
    /// </summary>
    public class Shape
    {
        internal string FileName;

        public string Name { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        /// <summary>
        /// Selecting a picture changes nothing here.
        /// </summary>
        public void Select(ref object Replace)
        {
        }
    }

    /// <summary>
    /// The paragraphs of a document's body.
    /// </summary>
    public class Paragraphs : IEnumerable
    {
        private readonly Document document;

        internal Paragraphs(Document document)
        {
            this.document = document;
        }

        private List<KeyValuePair<Story, Block>> List()
        {
            return new List<KeyValuePair<Story, Block>>(StoryWalk.Paragraphs(document.Body));
        }

        public int Count
        {
            get { return List().Count; }
        }

        /// <summary>
        /// The paragraph at the one-based position.
        /// </summary>
        public Paragraph this[int index]
        {
            get
            {
                KeyValuePair<Story, Block> pair = List()[index - 1];
                return new Paragraph(Range.OfParagraph(document, pair.Key, pair.Value));
            }
        }

        public IEnumerator GetEnumerator()
        {
            List<Paragraph> paragraphs = new List<Paragraph>();
            foreach (KeyValuePair<Story, Block> pair in List())
            {
                paragraphs.Add(new Paragraph(Range.OfParagraph(document, pair.Key, pair.Value)));
            }
            return paragraphs.GetEnumerator();
        }
    }

    /// <summary>
    /// One paragraph.
    /// </summary>
    public class Paragraph
    {
        internal Paragraph(Range range)
        {
            Range = range;
        }

        public Range Range { get; private set; }
    }

    /// <summary>
    /// The tables of contents of a document. There is no page layout here, so a table of
    /// contents keeps the entries the template had.
    /// </summary>
    public class TablesOfContents
    {
        public TableOfContents this[int index]
        {
            get { return new TableOfContents(); }
        }
    }

    /// <summary>
    /// One table of contents.
    /// </summary>
    public class TableOfContents
    {
        /// <summary>
        /// No page layout is made here, so there is nothing to update.
        /// </summary>
        public void Update()
        {
        }
    }
}
