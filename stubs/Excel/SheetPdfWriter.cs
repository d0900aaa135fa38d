// Stand-in for Excel's PDF export: lays the printed cells of a sheet out as a text table and writes it through PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfOutput;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Writes the print area (or the used cells) of a sheet to PDF pages: each cell's shown
    /// text in its column, in the cell's font size and weight, scaled to the page width and to
    /// the pages-tall setting.
    /// </summary>
    internal static class SheetPdfWriter
    {
        #region Layout
        private class Layout
        {
            public IXLRange Area;
            public double[] Widths;
            public double[] Heights;
            public double Scale;
            public double PageWidth;
            public double PageHeight;
            public double Left;
            public double Top;
            public List<int> PageStarts = new List<int>();
        }

        private static Layout Measure(PageSetup setup)
        {
            IXLWorksheet sheet = setup.Sheet.XL;
            Layout layout = new Layout();
            layout.Area = string.IsNullOrEmpty(setup.PrintArea) ? sheet.RangeUsed() : sheet.Range(setup.PrintArea.Replace("$", string.Empty));
            if (layout.Area == null)
            {
                layout.Area = sheet.Range(1, 1, 1, 1);
            }
            bool a4 = setup.PaperSize == XlPaperSize.xlPaperA4;
            // Any paper size but A4, A3 included, gets Letter dimensions here, unlike Excel, which
            // prints A3 on A3 paper.
            double width = a4 ? 595.3 : 612;
            double height = a4 ? 841.9 : 792;
            if (setup.Orientation == XlPageOrientation.xlLandscape)
            {
                double swap = width;
                width = height;
                height = swap;
            }
            layout.PageWidth = width;
            layout.PageHeight = height;
            // Margins below 18 points are raised to 18 here, while Excel uses the margins as set.
            layout.Left = Math.Max(setup.LeftMargin, 18);
            layout.Top = Math.Max(setup.TopMargin, 18);
            double usableWidth = width - layout.Left - Math.Max(setup.RightMargin, 18);
            double usableHeight = height - layout.Top - Math.Max(setup.BottomMargin, 18);

            int firstColumn = layout.Area.RangeAddress.FirstAddress.ColumnNumber;
            int firstRow = layout.Area.RangeAddress.FirstAddress.RowNumber;
            layout.Widths = new double[layout.Area.ColumnCount()];
            layout.Heights = new double[layout.Area.RowCount()];
            double totalWidth = 0;
            double totalHeight = 0;
            for (int c = 0; c < layout.Widths.Length; c++)
            {
                // Column widths are in characters; about 7 pixels each plus 5, at 0.75 points a pixel.
                layout.Widths[c] = (sheet.Column(firstColumn + c).Width * 7 + 5) * 0.75;
                totalWidth += layout.Widths[c];
            }
            for (int r = 0; r < layout.Heights.Length; r++)
            {
                layout.Heights[r] = sheet.Row(firstRow + r).Height;
                totalHeight += layout.Heights[r];
            }

            // The sheet is always scaled down to fit one page wide and never enlarged, whereas
            // Excel keeps its zoom unless fit-to-page is set; headers, footers, gridlines and
            // borders are not drawn here.
            double scale = Math.Min(1.0, usableWidth / Math.Max(totalWidth, 1));
            if (setup.FitTall > 0)
            {
                scale = Math.Min(scale, setup.FitTall * usableHeight / Math.Max(totalHeight, 1));
            }
            layout.Scale = scale;

            double used = 0;
            layout.PageStarts.Add(0);
            for (int r = 0; r < layout.Heights.Length; r++)
            {
                double rowHeight = layout.Heights[r] * scale;
                if (used + rowHeight > usableHeight && used > 0)
                {
                    layout.PageStarts.Add(r);
                    used = 0;
                }
                used += rowHeight;
            }
            return layout;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Throws NotSupportedException for any type but PDF.
        /// </summary>
        internal static void CheckType(XlFixedFormatType type)
        {
            // Excel also exports XPS; this stub rejects it.
            if (type != XlFixedFormatType.xlTypePDF)
            {
                throw new NotSupportedException("Only PDF export is available.");
            }
        }

        /// <summary>
        /// The file path the program gave, with ".pdf" added when it has no such ending.
        /// </summary>
        internal static string PdfPath(object fileName)
        {
            string path = Application.HostPath(fileName);
            return path.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? path : path + ".pdf";
        }

        /// <summary>
        /// Number of pages the sheet prints on.
        /// </summary>
        internal static int CountPages(PageSetup setup)
        {
            return Measure(setup).PageStarts.Count;
        }

        /// <summary>
        /// Writes the printed cells of the sheets, one after another, to a PDF file at path.
        /// </summary>
        internal static void Write(IEnumerable<_Worksheet> sheets, string path)
        {
            SystemFontResolver.Register();
            using (PdfDocument document = new PdfDocument())
            {
                foreach (_Worksheet sheet in sheets)
                {
                    AddPages(document, sheet);
                }
                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                document.Save(path);
            }
        }

        private static void AddPages(PdfDocument document, _Worksheet sheet)
        {
            Layout layout = Measure(sheet.PageSetup);
            int firstColumn = layout.Area.RangeAddress.FirstAddress.ColumnNumber;
            int firstRow = layout.Area.RangeAddress.FirstAddress.RowNumber;
            for (int p = 0; p < layout.PageStarts.Count; p++)
            {
                int start = layout.PageStarts[p];
                int end = p + 1 < layout.PageStarts.Count ? layout.PageStarts[p + 1] : layout.Heights.Length;
                PdfPage page = document.AddPage();
                page.Width = XUnit.FromPoint(layout.PageWidth);
                page.Height = XUnit.FromPoint(layout.PageHeight);
                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                {
                    double y = layout.Top;
                    for (int r = start; r < end; r++)
                    {
                        double x = layout.Left;
                        double rowHeight = layout.Heights[r] * layout.Scale;
                        for (int c = 0; c < layout.Widths.Length; c++)
                        {
                            double cellWidth = layout.Widths[c] * layout.Scale;
                            IXLCell cell = sheet.XL.Cell(firstRow + r, firstColumn + c);
                            string text = cell.IsEmpty() ? string.Empty : cell.GetFormattedString();
                            if (text.Length > 0)
                            {
                                XFont font = new XFont(SystemFontResolver.FamilyName, Math.Max(cell.Style.Font.FontSize * layout.Scale, 2),
                                    cell.Style.Font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                                XRect box = new XRect(x, y, cellWidth, rowHeight);
                                graphics.Save();
                                graphics.IntersectClip(box);
                                // Text is always black and left-aligned in this stub, unlike
                                // Excel, which keeps the cell's colour and alignment.
                                graphics.DrawString(text, font, XBrushes.Black, box, XStringFormats.CenterLeft);
                                graphics.Restore();
                            }
                            x += cellWidth;
                        }
                        y += rowHeight;
                    }
                }
            }
        }
        #endregion
    }
}
