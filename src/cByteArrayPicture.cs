using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Populous_Map_Editor_2._0
{
    /// <summary>
    /// A picture kept as a byte array of 32-bit ARGB pixels (blue, green, red, alpha in memory),
    /// made into a Bitmap on request.
    /// </summary>
    class cByteArrayPicture
    {
        int width;
        int height;
        byte[] pixels;

        public cByteArrayPicture(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 4];
        }

        public void SetPixel(int x, int y, Color color)
        {
            int i = (y * width + x) * 4;
            pixels[i] = color.B;
            pixels[i + 1] = color.G;
            pixels[i + 2] = color.R;
            pixels[i + 3] = color.A;
        }

        //Copy the pixels into a new bitmap (32-bit rows have no padding)
        public Bitmap getBitmap()
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
