// Stand-in output of Word: writes the stand-in content model as a .docx through DocumentFormat.OpenXml and as a PDF through PDFsharp.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfOutput;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Writes a document as a .docx package: body paragraphs, tables, header and footer text.
    /// </summary>
    internal static class DocxWriter
    {
        internal static void Write(_Document document, string path)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                using (WordprocessingDocument package = WordprocessingDocument.Create(buffer, WordprocessingDocumentType.Document))
                {
                    MainDocumentPart main = package.AddMainDocumentPart();
                    W.Body body = new W.Body();
                    AppendBlocks(body, document.Body);
                    // Only one section is written, however large SectionCount is, so a document
                    // loaded with several sections is saved with one. Word keeps every section
                    // break.
                    W.SectionProperties section = new W.SectionProperties();
                    if (document.Header.Blocks.Count > 0)
                    {
                        HeaderPart headerPart = main.AddNewPart<HeaderPart>();
                        W.Header header = new W.Header();
                        AppendBlocks(header, document.Header);
                        headerPart.Header = header;
                        section.Append(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = main.GetIdOfPart(headerPart) });
                    }
                    if (document.Footer.Blocks.Count > 0)
                    {
                        FooterPart footerPart = main.AddNewPart<FooterPart>();
                        W.Footer footer = new W.Footer();
                        AppendBlocks(footer, document.Footer);
                        footerPart.Footer = footer;
                        section.Append(new W.FooterReference { Type = W.HeaderFooterValues.Default, Id = main.GetIdOfPart(footerPart) });
                    }
                    body.Append(section);
                    main.Document = new W.Document(body);
                }
                File.WriteAllBytes(path, buffer.ToArray());
            }
        }

        private static void AppendBlocks(OpenXmlElement container, Story story)
        {
            foreach (Block block in story.Blocks)
            {
                if (block.Table == null)
                {
                    container.Append(ToParagraph(block));
                    continue;
                }
                W.Table table = new W.Table();
                if (block.Table.Borders.Enable != 0)
                {
                    table.Append(new W.TableProperties(new W.TableBorders(
                        new W.TopBorder { Val = W.BorderValues.Single }, new W.BottomBorder { Val = W.BorderValues.Single },
                        new W.LeftBorder { Val = W.BorderValues.Single }, new W.RightBorder { Val = W.BorderValues.Single },
                        new W.InsideHorizontalBorder { Val = W.BorderValues.Single }, new W.InsideVerticalBorder { Val = W.BorderValues.Single })));
                }
                for (int r = 0; r < block.Table.RowCount; r++)
                {
                    W.TableRow row = new W.TableRow();
                    for (int c = 0; c < block.Table.ColumnCount; c++)
                    {
                        W.TableCell cell = new W.TableCell();
                        AppendBlocks(cell, block.Table.Cells[r, c]);
                        if (!cell.Elements<W.Paragraph>().GetEnumerator().MoveNext())
                        {
                            cell.Append(new W.Paragraph());
                        }
                        row.Append(cell);
                    }
                    table.Append(row);
                }
                container.Append(table);
            }
        }

        private static W.Paragraph ToParagraph(Block block)
        {
            W.Paragraph paragraph = new W.Paragraph();
            if (block.Alignment != WdParagraphAlignment.wdAlignParagraphLeft)
            {
                W.JustificationValues value = block.Alignment == WdParagraphAlignment.wdAlignParagraphCenter ? W.JustificationValues.Center
                    : block.Alignment == WdParagraphAlignment.wdAlignParagraphRight ? W.JustificationValues.Right : W.JustificationValues.Both;
                paragraph.Append(new W.ParagraphProperties(new W.Justification { Val = value }));
            }
            foreach (Run run in block.Runs)
            {
                if (run.FieldCode != null)
                {
                    // Fields are saved as bare simple fields with no result text, whereas Word
                    // saves each field's last shown result.
                    paragraph.Append(new W.SimpleField { Instruction = run.FieldCode });
                    continue;
                }
                W.Run output = new W.Run();
                W.RunProperties properties = new W.RunProperties();
                if (!string.IsNullOrEmpty(run.FontName))
                {
                    properties.Append(new W.RunFonts { Ascii = run.FontName, HighAnsi = run.FontName });
                }
                if (run.Bold)
                {
                    properties.Append(new W.Bold());
                }
                if (run.FontSize > 0)
                {
                    properties.Append(new W.FontSize { Val = ((int)Math.Round(run.FontSize * 2)).ToString(CultureInfo.InvariantCulture) });
                }
                if (properties.HasChildren)
                {
                    output.Append(properties);
                }
                if (run.PageBreak)
                {
                    output.Append(new W.Break { Type = W.BreakValues.Page });
                }
                else
                {
                    string[] lines = run.Text.Replace("\r\n", "\r").Replace('\n', '\r').Split('\r');
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (i > 0)
                        {
                            output.Append(new W.Break());
                        }
                        output.Append(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                    }
                }
                paragraph.Append(output);
            }
            return paragraph;
        }
    }

    /// <summary>
    /// Writes a document's body as PDF pages: each paragraph's text wrapped to the page width
    /// in its runs' size and weight, tables as rows of tab-separated cells, page breaks kept.
    /// </summary>
    internal static class DocumentPdfWriter
    {
        private const double PageWidth = 595.3;
        private const double PageHeight = 841.9;
        private const double Margin = 56.7;
        private const double DefaultSize = 11;

        internal static void Write(_Document document, string path)
        {
            SystemFontResolver.Register();
            using (PdfDocument pdf = new PdfDocument())
            {
                Writer writer = new Writer(pdf);
                // Only the body is drawn. The header, the footer and field results such as page
                // numbers are left out, unlike Word's PDF export, which renders them.
                foreach (Block block in document.Body.Blocks)
                {
                    if (block.Table != null)
                    {
                        foreach (string row in block.Table.Text.Split('\r'))
                        {
                            writer.Line(row.Replace('\t', ' ').Replace("  ", " | "), DefaultSize, false);
                        }
                        continue;
                    }
                    string text = string.Empty;
                    double size = DefaultSize;
                    bool bold = false;
                    foreach (Run run in block.Runs)
                    {
                        if (run.PageBreak)
                        {
                            writer.Wrap(text, size, bold);
                            text = string.Empty;
                            writer.NewPage();
                            continue;
                        }
                        if (run.FieldCode != null)
                        {
                            continue;
                        }
                        // Each paragraph is drawn in a single font. It takes the last nonzero run
                        // size, and bold if any run is bold; Word formats each run separately. For
                        // example, runs of 14 pt bold then 10 pt regular give a 10 pt bold
                        // paragraph.
                        text += run.Text;
                        size = run.FontSize > 0 ? run.FontSize : size;
                        bold = bold || run.Bold;
                    }
                    writer.Wrap(text, size, bold);
                }
                writer.Close();
                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                pdf.Save(path);
            }
        }

        private class Writer
        {
            private readonly PdfDocument pdf;
            private XGraphics graphics;
            private double y;

            public Writer(PdfDocument pdf)
            {
                this.pdf = pdf;
                NewPage();
            }

            public void NewPage()
            {
                Close();
                PdfPage page = pdf.AddPage();
                page.Width = XUnit.FromPoint(PageWidth);
                page.Height = XUnit.FromPoint(PageHeight);
                graphics = XGraphics.FromPdfPage(page);
                y = Margin;
            }

            public void Close()
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                    graphics = null;
                }
            }

            /// <summary>
            /// Writes text broken into lines that fit the page width; an empty text is an empty line.
            /// </summary>
            public void Wrap(string text, double size, bool bold)
            {
                XFont font = Font(size, bold);
                foreach (string paragraph in text.Replace("\r\n", "\r").Replace('\n', '\r').Split('\r'))
                {
                    string line = string.Empty;
                    foreach (string word in paragraph.Split(' '))
                    {
                        string candidate = line.Length == 0 ? word : line + " " + word;
                        if (line.Length > 0 && graphics.MeasureString(candidate, font).Width > PageWidth - 2 * Margin)
                        {
                            Line(line, size, bold);
                            line = word;
                        }
                        else
                        {
                            line = candidate;
                        }
                    }
                    Line(line, size, bold);
                }
            }

            public void Line(string text, double size, bool bold)
            {
                double height = size * 1.2;
                if (y + height > PageHeight - Margin)
                {
                    NewPage();
                }
                if (text.Length > 0)
                {
                    // Every line is drawn left-aligned whatever the block's Alignment is, while
                    // Word honours centre, right and justified alignment.
                    graphics.DrawString(text, Font(size, bold), XBrushes.Black, new XRect(Margin, y, PageWidth - 2 * Margin, height), XStringFormats.TopLeft);
                }
                y += height;
            }

            private static XFont Font(double size, bool bold)
            {
                return new XFont(SystemFontResolver.FamilyName, size, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            }
        }
    }
}
