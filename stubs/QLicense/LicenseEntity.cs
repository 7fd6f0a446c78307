// Stand-in for the outside QLicense licence library: only the members that the project calls.
// It holds no vendor certificate, so LicenseVerifier refuses every licence file.
using System.Drawing;

namespace QLicense
{
    /// <summary>
    /// The content of a verified licence: the licensee's company (vendor ID), its logo and the
    /// entries it grants. A new instance is an empty licence that grants nothing.
    /// </summary>
    public class LicenseEntity
    {
        public ushort CompanyIdentifier { get; protected set; }

        public Image LogoImage { get; protected set; }

        public bool HasImage => LogoImage != null;

        public LicenseInfoAttribute.LTCLicenseEntries[] Entries { get; protected set; } = new LicenseInfoAttribute.LTCLicenseEntries[0];
    }
}
