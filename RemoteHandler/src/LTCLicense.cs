using System;
using System.Drawing;
using QLicense;

namespace CommonLicense
{
    /// <summary>
    /// The licence of the LTC tools. Besides the QLicense content it holds the wizard pages it opens
    /// (0 = the device's own setting) and gives the logo at any size. A new instance is an empty
    /// licence.
    /// </summary>
    public class LTCLicense : LicenseEntity
    {
        public ushort WizardTabs { get; protected set; }

        /// <summary>
        /// The logo scaled so that its longer side is size pixels, or null without a logo.
        /// </summary>
        public Image GetLogoImage(int size)
        {
            if (!HasImage)
                return null;
            double scale = (double)size / Math.Max(LogoImage.Width, LogoImage.Height);
            return new Bitmap(LogoImage, Math.Max(1, (int)(LogoImage.Width * scale)), Math.Max(1, (int)(LogoImage.Height * scale)));
        }
    }
}
