// A replacement of the IconLib library, written for IconBuilder: only what IconBuilder calls.
namespace System.Drawing.IconLib.ColorProcessing
{
    using System.Drawing.Imaging;

    public interface IColorQuantizer
    {
        Bitmap Convert(Bitmap image, PixelFormat format);
    }
}
