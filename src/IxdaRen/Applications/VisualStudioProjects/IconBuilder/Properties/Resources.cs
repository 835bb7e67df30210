namespace IconBuilder.Properties
{
    using System.Drawing;

    internal static class Resources
    {
        internal static Bitmap IconBuilder
        {
            get
            {
                return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("IconBuilder.Properties.IconBuilder.png"));
            }
        }
    }
}
