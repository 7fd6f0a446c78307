// Stand-in for the outside QLicense licence library: only the members that the project calls.
// It holds no vendor certificate, so LicenseVerifier refuses every licence file.
using System;

namespace QLicense
{
    /// <summary>
    /// Names the licence entries that a licence can grant.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LicenseInfoAttribute : Attribute
    {
        public enum LTCLicenseEntries
        {
            AppLTCDownloader,
            IsOEM,
            Feature_Wizard,
            Feature_Device,
            ServiceApplication,
            LifeTimeTest,
            BaseModule,
            IntegrationTestLicense
        }
    }
}
