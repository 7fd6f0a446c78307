using System.Drawing;

namespace LTCDownloader.Properties
{
    /// <summary>
    /// Images of the main window. The art is not part of the sources: each one is a blank
    /// placeholder of the usual size.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Bitmap folder { get { return Blank(32, 32); } }

        internal static Bitmap disk { get { return Blank(32, 32); } }

        internal static Bitmap error { get { return Blank(32, 32); } }

        internal static Bitmap information { get { return Blank(32, 32); } }

        internal static Bitmap find { get { return Blank(32, 32); } }

        internal static Bitmap connect { get { return Blank(32, 32); } }

        internal static Bitmap package { get { return Blank(32, 32); } }

        internal static Bitmap LI2017_fin_4c { get { return Blank(200, 60); } }
    }
}
