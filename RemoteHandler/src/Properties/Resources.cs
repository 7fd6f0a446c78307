namespace RemoteHandler.Properties
{
    using System.Drawing;

    /// <summary>
    /// Images of RemoteHandler's forms. The art is not part of the project: each image is a blank
    /// placeholder of the size the forms show.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap LI2017_fin_4c { get { return new Bitmap(160, 48); } }

        internal static Bitmap hub_view { get { return new Bitmap(120, 120); } }

        internal static Bitmap arrow_up { get { return new Bitmap(32, 32); } }

        internal static Bitmap arrow_down { get { return new Bitmap(32, 32); } }
    }
}
