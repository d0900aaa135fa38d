namespace AL.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up the images of the forms.
    /// </summary>
    internal partial class Resources
    {
        internal Resources()
        {
        }

        #region Images

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap align_center
        {
            get
            {
                return GetBitmap("align_center");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap align_justify
        {
            get
            {
                return GetBitmap("align_justify");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap align_left
        {
            get
            {
                return GetBitmap("align_left");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap align_right
        {
            get
            {
                return GetBitmap("align_right");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bold1
        {
            get
            {
                return GetBitmap("bold1");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clear_formatting
        {
            get
            {
                return GetBitmap("clear_formatting");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap copy
        {
            get
            {
                return GetBitmap("copy");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Cross
        {
            get
            {
                return GetBitmap("Cross");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cut
        {
            get
            {
                return GetBitmap("cut");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap edit_16_X_16
        {
            get
            {
                return GetBitmap("edit_16_X_16");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap font_color
        {
            get
            {
                return GetBitmap("font_color");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap font_decreasesize
        {
            get
            {
                return GetBitmap("font_decreasesize");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap font_increasesize
        {
            get
            {
                return GetBitmap("font_increasesize");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap formatting_symbols
        {
            get
            {
                return GetBitmap("formatting_symbols");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap highlight
        {
            get
            {
                return GetBitmap("highlight");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Hyphen_gray
        {
            get
            {
                return GetBitmap("Hyphen_gray");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap indent
        {
            get
            {
                return GetBitmap("indent");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap italic
        {
            get
            {
                return GetBitmap("italic");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap list_bullets
        {
            get
            {
                return GetBitmap("list_bullets");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap outdent
        {
            get
            {
                return GetBitmap("outdent");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap paragraph_background_color
        {
            get
            {
                return GetBitmap("paragraph_background_color");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap paste
        {
            get
            {
                return GetBitmap("paste");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Projects_Filter
        {
            get
            {
                return GetBitmap("Projects_Filter");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap subscript
        {
            get
            {
                return GetBitmap("subscript");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap superscript
        {
            get
            {
                return GetBitmap("superscript");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Tick
        {
            get
            {
                return GetBitmap("Tick");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap underline
        {
            get
            {
                return GetBitmap("underline");
            }
        }

        /// <summary>
        ///   Looks up a resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Vista_16_16
        {
            get
            {
                return GetBitmap("Vista_16_16");
            }
        }

        #endregion
    }
}
