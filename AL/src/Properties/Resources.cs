using System.Drawing;

namespace AL.Properties
{
    /// <summary>
    /// The images of the forms are blank placeholders of the icon size: a new transparent bitmap
    /// on each read, as a resource look-up hands out a new copy each time.
    /// </summary>
    internal partial class Resources
    {
        /// <summary>
        /// Width and height of the placeholder images, in pixels.
        /// </summary>
        private const int ImageSize = 16;

        /// <summary>
        /// A blank image that stands for the named one.
        /// </summary>
        private static Bitmap GetBitmap(string name)
        {
            Bitmap image = new Bitmap(ImageSize, ImageSize);
            image.Tag = name;
            return image;
        }
    }
}
