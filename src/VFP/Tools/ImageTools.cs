using System.Drawing;

namespace VFP.Tools
{
    /// <summary>
    /// Small bitmap helpers for the windows' icons.
    /// </summary>
    public static class ImageTools
    {
        /// <summary>
        /// Returns a copy of the image in which every pixel of the color oldColor has the color
        /// newColor; the image itself is left as it is.
        /// </summary>
        public static Bitmap ChangeColorInBitmap(Image image, Color oldColor, Color newColor)
        {
            Bitmap bitmap = new Bitmap(image);
            int oldArgb = oldColor.ToArgb();

            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (bitmap.GetPixel(x, y).ToArgb() == oldArgb)
                    {
                        bitmap.SetPixel(x, y, newColor);
                    }
                }
            }

            return bitmap;
        }
    }
}
