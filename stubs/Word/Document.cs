// Stand-in for Word's Document object: content read from a .docx template with DocumentFormat.OpenXml, saved as .docx through it and exported to PDF through PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// One open document: its body, one header and one footer, held as paragraphs of text,
    /// fields and page breaks, and tables.
    /// </summary>
    public class _Document
    {
        #region Variables
        private readonly _Application application;
        internal readonly Story Body = new Story();
        internal readonly Story Header = new Story();
        internal readonly Story Footer = new Story();
        internal readonly List<Shape> HeaderShapes = new List<Shape>();
        internal readonly List<Shape> FooterShapes = new List<Shape>();
        internal int SectionCount = 1;
        #endregion

        #region Constructor
        internal _Document(_Application application, string templatePath)
        {
            this.application = application;
            if (templatePath != null)
            {
                Load(templatePath);
            }
            Selection = new Selection((Document)this);
        }
        #endregion

        #region Properties
        internal Selection Selection { get; private set; }

        /// <summary>
        /// The whole body.
        /// </summary>
        public Range Content
        {
            get { return Range.OfStory((Document)this, Body); }
        }

        /// <summary>
        /// The fields of the body, in reading order.
        /// </summary>
        public Fields Fields
        {
            get { return new Fields((Document)this, Body); }
        }

        public Tables Tables
        {
            get { return new Tables((Document)this); }
        }

        public Sections Sections
        {
            get { return new Sections((Document)this); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs((Document)this); }
        }

        public TablesOfContents TablesOfContents
        {
            get { return new TablesOfContents(); }
        }

        /// <summary>
        /// Full path of the file last saved to; null until saved.
        /// </summary>
        public string FullName { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Makes this the application's active document.
        /// </summary>
        public void Activate()
        {
            application.ActiveDocument = (Document)this;
        }

        /// <summary>
        /// Writes the document to FileName in the .docx format (whatever the name's ending). The
        /// other arguments are not used.
        /// </summary>
        public void SaveAs(object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks)
        {
            // Every overload saves .docx, unlike Word, where FileFormat picks the saved format,
            // for example wdFormatPDF or the older .doc format.
            SaveAs(FileName);
        }

        /// <summary>
        /// Writes the document to FileName in the .docx format (whatever the name's ending).
        /// </summary>
        public void SaveAs(object FileName)
        {
            string path = _Application.HostPath(FileName);
            DocxWriter.Write((Document)this, path);
            FullName = path;
        }

        /// <summary>
        /// Writes the document's text to OutputFileName as a PDF. Only PDF is supported.
        /// </summary>
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat)
        {
            if (ExportFormat != WdExportFormat.wdExportFormatPDF)
            {
                // XPS export throws NotSupportedException here, unlike Word, which writes an XPS
                // file for wdExportFormatXPS.
                throw new NotSupportedException("Only PDF export is available.");
            }
            DocumentPdfWriter.Write((Document)this, _Application.HostPath(OutputFileName));
        }

        /// <summary>
        /// As ExportAsFixedFormat(OutputFileName, ExportFormat); the other arguments are not used.
        /// </summary>
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport, WdExportOptimizeFor OptimizeFor,
            WdExportRange Range, int From, int To, WdExportItem Item, bool IncludeDocProps, bool KeepIRM, WdExportCreateBookmarks CreateBookmarks,
            bool DocStructureTags, bool BitmapMissingFonts, bool UseISO19005_1, ref object FixedFormatExtClassPtr)
        {
            ExportAsFixedFormat(OutputFileName, ExportFormat);
        }

        /// <summary>
        /// Closes the document, saving it first to its file when asked and it has one.
        /// </summary>
        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            // Any SaveChanges value other than wdSaveChanges, including none, closes without
            // saving or asking. In Word, wdPromptToSaveChanges or a missing value asks the user
            // about unsaved changes.
            if (SaveChanges is WdSaveOptions && (WdSaveOptions)SaveChanges == WdSaveOptions.wdSaveChanges && FullName != null)
            {
                SaveAs(FullName);
            }
            application.Documents.Remove((Document)this);
        }

        /// <summary>
        /// As Close(SaveChanges, OriginalFormat, RouteDocument).
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Close(SaveChanges, OriginalFormat, RouteDocument);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Reads the body, the first header and footer, and the section count of a .docx file.
        /// </summary>
        private void Load(string path)
        {
            using (MemoryStream copy = new MemoryStream(File.ReadAllBytes(path)))
            using (WordprocessingDocument package = WordprocessingDocument.Open(copy, false))
            {
                MainDocumentPart main = package.MainDocumentPart;
                if (main == null || main.Document == null || main.Document.Body == null)
                {
                    return;
                }
                ReadBlocks(main.Document.Body, Body);
                SectionCount = Math.Max(1, main.Document.Body.Descendants<W.SectionProperties>().Count());
                // Only the first header and footer parts are read, into one header story and one
                // footer story shared by every section. Word keeps separate headers and footers
                // per section and per page kind, such as first page or even pages.
                HeaderPart header = main.HeaderParts.FirstOrDefault();
                if (header != null && header.Header != null)
                {
                    ReadBlocks(header.Header, Header);
                }
                FooterPart footer = main.FooterParts.FirstOrDefault();
                if (footer != null && footer.Footer != null)
                {
                    ReadBlocks(footer.Footer, Footer);
                }
            }
        }

        private static void ReadBlocks(OpenXmlElement container, Story story)
        {
            foreach (OpenXmlElement element in container.Elements())
            {
                if (element is W.Paragraph)
                {
                    story.Blocks.Add(ReadParagraph((W.Paragraph)element));
                }
                else if (element is W.Table)
                {
                    List<W.TableRow> rows = element.Elements<W.TableRow>().ToList();
                    int columns = rows.Count == 0 ? 0 : rows.Max(r => r.Elements<W.TableCell>().Count());
                    Table table = new Table(null, rows.Count, columns);
                    for (int r = 0; r < rows.Count; r++)
                    {
                        List<W.TableCell> cells = rows[r].Elements<W.TableCell>().ToList();
                        for (int c = 0; c < cells.Count; c++)
                        {
                            ReadBlocks(cells[c], table.Cells[r, c]);
                        }
                    }
                    story.Blocks.Add(new Block { Table = table });
                }
                else if (element is W.SdtBlock)
                {
                    W.SdtContentBlock content = element.GetFirstChild<W.SdtContentBlock>();
                    if (content != null)
                    {
                        ReadBlocks(content, story);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a paragraph's text runs, page breaks and fields (simple and complex); a field's
        /// shown result is left out.
        /// </summary>
        private static Block ReadParagraph(W.Paragraph paragraph)
        {
            Block block = new Block();
            W.Justification justification = paragraph.ParagraphProperties == null ? null : paragraph.ParagraphProperties.Justification;
            if (justification != null && justification.Val != null)
            {
                string value = justification.Val.Value.ToString().ToLowerInvariant();
                block.Alignment = value == "center" ? WdParagraphAlignment.wdAlignParagraphCenter
                    : value == "right" || value == "end" ? WdParagraphAlignment.wdAlignParagraphRight
                    : value == "both" ? WdParagraphAlignment.wdAlignParagraphJustify : WdParagraphAlignment.wdAlignParagraphLeft;
            }

            Run openField = null;
            bool inResult = false;
            foreach (OpenXmlElement element in paragraph.Descendants())
            {
                if (element is W.SimpleField)
                {
                    block.Runs.Add(FieldRun(((W.SimpleField)element).Instruction));
                    continue;
                }
                if (element.Ancestors<W.SimpleField>().Any())
                {
                    continue;
                }
                W.FieldChar fieldChar = element as W.FieldChar;
                if (fieldChar != null && fieldChar.FieldCharType != null)
                {
                    if (fieldChar.FieldCharType.Value == W.FieldCharValues.Begin)
                    {
                        openField = new Run { FieldCode = string.Empty };
                        block.Runs.Add(openField);
                        inResult = false;
                    }
                    else if (fieldChar.FieldCharType.Value == W.FieldCharValues.Separate)
                    {
                        inResult = true;
                    }
                    else
                    {
                        if (openField != null)
                        {
                            openField.FieldType = FieldRun(openField.FieldCode).FieldType;
                        }
                        openField = null;
                        inResult = false;
                    }
                    continue;
                }
                if (element is W.FieldCode && openField != null)
                {
                    openField.FieldCode += element.InnerText;
                    continue;
                }
                if (openField != null || inResult)
                {
                    continue;
                }
                if (element is W.Text)
                {
                    W.RunProperties properties = element.Parent is W.Run ? ((W.Run)element.Parent).RunProperties : null;
                    // Bold and font size are the only run formatting kept. Italics, fonts, colours
                    // and styles are dropped, while Word keeps them. A size of 0 means the size
                    // was not set.
                    block.Runs.Add(new Run
                    {
                        Text = element.InnerText,
                        Bold = properties != null && properties.Bold != null,
                        FontSize = properties != null && properties.FontSize != null && properties.FontSize.Val != null ? double.Parse(properties.FontSize.Val.Value) / 2 : 0
                    });
                }
                else if (element is W.Break && ((W.Break)element).Type != null && ((W.Break)element).Type.Value == W.BreakValues.Page)
                {
                    block.Runs.Add(new Run { PageBreak = true });
                }
                else if (element is W.TabChar)
                {
                    block.Runs.Add(new Run { Text = "\t" });
                }
            }
            return block;
        }

        private static Run FieldRun(string code)
        {
            string trimmed = (code ?? string.Empty).TrimStart().ToUpperInvariant();
            WdFieldType type = trimmed.StartsWith("MERGEFIELD") ? WdFieldType.wdFieldMergeField
                : trimmed.StartsWith("NUMPAGES") ? WdFieldType.wdFieldNumPages
                : trimmed.StartsWith("PAGE") ? WdFieldType.wdFieldPage : WdFieldType.wdFieldEmpty;
            return new Run { FieldCode = code ?? string.Empty, FieldType = type };
        }
        #endregion
    }

    /// <summary>
    /// One open document.
    /// </summary>
    public class Document : _Document
    {
        internal Document(_Application application, string templatePath)
            : base(application, templatePath)
        {
        }
    }
}
