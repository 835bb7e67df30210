// A replacement of the IconLib library, written for IconBuilder: reads and writes the rows of a bitmap.
namespace System.Drawing.IconLib
{
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;

    internal static class BitmapBits
    {
        // Rows of 4-byte-aligned length, top-down, in the given format.
        internal static int Stride(int width, PixelFormat format)
        {
            return ((width * Image.GetPixelFormatSize(format) + 31) / 32) * 4;
        }

        internal static byte[] Read(Bitmap bitmap, PixelFormat format)
        {
            int stride = Stride(bitmap.Width, format);
            byte[] bits = new byte[stride * bitmap.Height];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, format);
            for (int y = 0; y < bitmap.Height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, bits, y * stride, stride);
            }
            bitmap.UnlockBits(data);
            return bits;
        }

        internal static Bitmap Write(byte[] bits, int width, int height, PixelFormat format)
        {
            int stride = Stride(width, format);
            Bitmap bitmap = new Bitmap(width, height, format);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(bits, y * stride, data.Scan0 + y * data.Stride, stride);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
