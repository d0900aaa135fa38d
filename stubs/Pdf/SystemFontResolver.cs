// Font lookup of the Excel and Word stand-ins' PDF output: a TrueType font of this system for PDFsharp.
using System;
using System.IO;
using PdfSharp.Fonts;

namespace PdfOutput
{
    /// <summary>
    /// Hands PDFsharp a sans-serif TrueType font of this system for every font name.
    /// </summary>
    internal class SystemFontResolver : IFontResolver
    {
        internal const string FamilyName = "Sans";

        private static readonly string[] Candidates =
        {
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
            "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf",
            "/usr/share/fonts/truetype/freefont/FreeSans.ttf",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Fonts", "arial.ttf")
        };

        private static readonly object Gate = new object();

        /// <summary>
        /// Sets this resolver for PDFsharp unless one is set already.
        /// </summary>
        internal static void Register()
        {
            lock (Gate)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("Regular", isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            foreach (string candidate in Candidates)
            {
                if (File.Exists(candidate))
                {
                    return File.ReadAllBytes(candidate);
                }
            }
            throw new FileNotFoundException("No TrueType font was found for the PDF export.");
        }
    }
}
