// Stand-in for Excel's Font and Interior objects of a range, kept in the ClosedXML cell styles.
using System;
using System.Drawing;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The font of a range: reading gives the first cell's, setting sets every cell's.
    /// </summary>
    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        private IXLFont First
        {
            get { return range.Sheet.XL.Cell(range.FirstRow, range.FirstColumn).Style.Font; }
        }

        public object Bold
        {
            get { return First.Bold; }
            set { range.XL.Style.Font.Bold = Convert.ToBoolean(value); }
        }

        public object Italic
        {
            get { return First.Italic; }
            set { range.XL.Style.Font.Italic = Convert.ToBoolean(value); }
        }

        public object Underline
        {
            get { return First.Underline != XLFontUnderlineValues.None; }
            set { range.XL.Style.Font.Underline = Convert.ToBoolean(value) ? XLFontUnderlineValues.Single : XLFontUnderlineValues.None; }
        }

        public object Size
        {
            get { return First.FontSize; }
            set { range.XL.Style.Font.FontSize = Convert.ToDouble(value); }
        }

        public object Name
        {
            get { return First.FontName; }
            set { range.XL.Style.Font.FontName = Convert.ToString(value); }
        }

        /// <summary>
        /// A System.Drawing.Color, or an OLE colour number (0x00BBGGRR).
        /// </summary>
        public object Color
        {
            get { return ColorTranslator.ToOle(First.FontColor.Color); }
            set { range.XL.Style.Font.FontColor = XLColor.FromColor(Interior.ToColor(value)); }
        }
    }

    /// <summary>
    /// The fill of a range: reading gives the first cell's, setting sets every cell's.
    /// </summary>
    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// A System.Drawing.Color, or an OLE colour number (0x00BBGGRR).
        /// </summary>
        public object Color
        {
            get { return ColorTranslator.ToOle(range.Sheet.XL.Cell(range.FirstRow, range.FirstColumn).Style.Fill.BackgroundColor.Color); }
            set { range.XL.Style.Fill.BackgroundColor = XLColor.FromColor(ToColor(value)); }
        }

        internal static System.Drawing.Color ToColor(object value)
        {
            if (value is System.Drawing.Color)
            {
                return (System.Drawing.Color)value;
            }
            return ColorTranslator.FromOle(Convert.ToInt32(value));
        }
    }
}
