// Stand-in for Excel's PageSetup object of a sheet, kept in the ClosedXML page setup.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Print settings of one sheet. Margins are in points, as Excel has them.
    /// </summary>
    public class PageSetup
    {
        #region Variables
        private const double PointsPerInch = 72.0;
        private readonly IXLPageSetup setup;
        private string printArea;
        private object fitWide;
        private object fitTall;
        #endregion

        #region Constructor
        internal PageSetup(_Worksheet sheet)
        {
            Sheet = sheet;
            setup = sheet.XL.PageSetup;
            Pages = new PrintPages(this);
        }
        #endregion

        #region Properties
        public XlPaperSize PaperSize
        {
            get
            {
                switch (setup.PaperSize)
                {
                    case XLPaperSize.A4Paper: return XlPaperSize.xlPaperA4;
                    case XLPaperSize.A3Paper: return XlPaperSize.xlPaperA3;
                    default: return XlPaperSize.xlPaperLetter;
                }
            }
            set
            {
                switch (value)
                {
                    case XlPaperSize.xlPaperA4: setup.PaperSize = XLPaperSize.A4Paper; break;
                    case XlPaperSize.xlPaperA3: setup.PaperSize = XLPaperSize.A3Paper; break;
                    default: setup.PaperSize = XLPaperSize.LetterPaper; break;
                }
            }
        }

        public XlPageOrientation Orientation
        {
            get { return setup.PageOrientation == XLPageOrientation.Landscape ? XlPageOrientation.xlLandscape : XlPageOrientation.xlPortrait; }
            set { setup.PageOrientation = value == XlPageOrientation.xlLandscape ? XLPageOrientation.Landscape : XLPageOrientation.Portrait; }
        }

        /// <summary>
        /// Address of the printed part, such as "A1:H63"; empty for the used cells.
        /// </summary>
        public string PrintArea
        {
            get { return printArea ?? string.Empty; }
            set
            {
                printArea = value;
                setup.PrintAreas.Clear();
                if (!string.IsNullOrEmpty(value))
                {
                    setup.PrintAreas.Add(value.Replace("$", string.Empty));
                }
            }
        }

        public double LeftMargin
        {
            get { return setup.Margins.Left * PointsPerInch; }
            set { setup.Margins.Left = value / PointsPerInch; }
        }

        public double RightMargin
        {
            get { return setup.Margins.Right * PointsPerInch; }
            set { setup.Margins.Right = value / PointsPerInch; }
        }

        public double TopMargin
        {
            get { return setup.Margins.Top * PointsPerInch; }
            set { setup.Margins.Top = value / PointsPerInch; }
        }

        public double BottomMargin
        {
            get { return setup.Margins.Bottom * PointsPerInch; }
            set { setup.Margins.Bottom = value / PointsPerInch; }
        }

        public double HeaderMargin
        {
            get { return setup.Margins.Header * PointsPerInch; }
            set { setup.Margins.Header = value / PointsPerInch; }
        }

        public double FooterMargin
        {
            get { return setup.Margins.Footer * PointsPerInch; }
            set { setup.Margins.Footer = value / PointsPerInch; }
        }

        /// <summary>
        /// Pages across that the print area is fitted to; false when not fitted.
        /// </summary>
        public object FitToPagesWide
        {
            get { return fitWide ?? false; }
            set { fitWide = value; ApplyFit(); }
        }

        /// <summary>
        /// Pages down that the print area is fitted to; false when not fitted.
        /// </summary>
        public object FitToPagesTall
        {
            get { return fitTall ?? false; }
            set { fitTall = value; ApplyFit(); }
        }

        /// <summary>
        /// Print scale in percent.
        /// </summary>
        public object Zoom
        {
            get { return setup.Scale; }
            set
            {
                if (value is bool)
                {
                    return;
                }
                setup.Scale = Convert.ToInt32(value);
            }
        }

        public bool ScaleWithDocHeaderFooter
        {
            get { return setup.ScaleHFWithDocument; }
            set { setup.ScaleHFWithDocument = value; }
        }

        public XlOrder Order
        {
            get { return setup.PageOrder == XLPageOrderValues.OverThenDown ? XlOrder.xlOverThenDown : XlOrder.xlDownThenOver; }
            set { setup.PageOrder = value == XlOrder.xlOverThenDown ? XLPageOrderValues.OverThenDown : XLPageOrderValues.DownThenOver; }
        }

        public bool CenterHorizontally
        {
            get { return setup.CenterHorizontally; }
            set { setup.CenterHorizontally = value; }
        }

        public bool CenterVertically
        {
            get { return setup.CenterVertically; }
            set { setup.CenterVertically = value; }
        }

        /// <summary>
        /// The printed pages.
        /// </summary>
        public PrintPages Pages { get; private set; }
        #endregion

        #region Helpers
        internal _Worksheet Sheet { get; private set; }

        /// <summary>
        /// Pages across and down that the print area is fitted to; 0 where it is not.
        /// </summary>
        internal int FitWide
        {
            get { return fitWide is bool || fitWide == null ? 0 : Convert.ToInt32(fitWide); }
        }

        internal int FitTall
        {
            get { return fitTall is bool || fitTall == null ? 0 : Convert.ToInt32(fitTall); }
        }

        private void ApplyFit()
        {
            if (FitWide > 0 || FitTall > 0)
            {
                setup.FitToPages(FitWide, FitTall);
            }
        }
        #endregion
    }

    /// <summary>
    /// The printed pages of a sheet.
    /// </summary>
    public class PrintPages
    {
        private readonly PageSetup setup;

        internal PrintPages(PageSetup setup)
        {
            this.setup = setup;
        }

        /// <summary>
        /// Number of pages the sheet prints on.
        /// </summary>
        public int Count
        {
            get { return SheetPdfWriter.CountPages(setup); }
        }
    }
}
