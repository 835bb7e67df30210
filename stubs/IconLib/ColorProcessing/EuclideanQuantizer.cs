// A replacement of the IconLib library, written for IconBuilder: only what IconBuilder calls.
namespace System.Drawing.IconLib.ColorProcessing
{
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Linq;

    // Takes the most frequent colours of the image as its palette (black and white for 1 bit)
    // and sets each pixel to the entry nearest to its colour by Euclidean distance in RGB.
    public class EuclideanQuantizer : IColorQuantizer
    {
        public Bitmap Convert(Bitmap image, PixelFormat format)
        {
            int bits = Image.GetPixelFormatSize(format);
            byte[] argb = BitmapBits.Read(image, PixelFormat.Format32bppArgb);
            int[] colors = new int[image.Width * image.Height];
            for (int i = 0; i < colors.Length; i++)
            {
                colors[i] = BitConverter.ToInt32(argb, i * 4) | unchecked((int)0xFF000000);
            }
            List<Color> palette = bits == 1
                ? new List<Color> { Color.Black, Color.White }
                : colors.GroupBy(color => color).OrderByDescending(group => group.Count()).Take(1 << bits).Select(group => Color.FromArgb(group.Key)).ToList();

            int stride = BitmapBits.Stride(image.Width, format);
            byte[] indexes = new byte[stride * image.Height];
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    Color color = Color.FromArgb(colors[y * image.Width + x]);
                    int nearest = 0;
                    int nearestDistance = int.MaxValue;
                    for (int i = 0; i < palette.Count; i++)
                    {
                        int r = color.R - palette[i].R;
                        int g = color.G - palette[i].G;
                        int b = color.B - palette[i].B;
                        int distance = r * r + g * g + b * b;
                        if (distance < nearestDistance)
                        {
                            nearest = i;
                            nearestDistance = distance;
                        }
                    }
                    indexes[y * stride + x * bits / 8] |= (byte)(nearest << (8 - bits - x * bits % 8));
                }
            }

            Bitmap result = BitmapBits.Write(indexes, image.Width, image.Height, format);
            ColorPalette entries = result.Palette;
            for (int i = 0; i < palette.Count; i++)
            {
                entries.Entries[i] = palette[i];
            }
            result.Palette = entries;
            return result;
        }
    }
}
