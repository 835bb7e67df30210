// A replacement of the IconLib library, written for IconBuilder: only what IconBuilder calls.
namespace System.Drawing.IconLib
{
    public enum IconImageFormat
    {
        BMP,
        PNG
    }
}
