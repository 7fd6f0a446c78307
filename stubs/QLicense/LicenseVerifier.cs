// Stand-in for the outside QLicense licence library: only the members that the project calls.
// It holds no vendor certificate, so it refuses every licence file; it makes no key.
namespace QLicense
{
    /// <summary>
    /// Checks a licence file's signature against the vendor certificate.
    /// </summary>
    public static class LicenseVerifier
    {
        /// <summary>
        /// Returns the licence that the signed data holds, or null with the reason in message.
        /// No vendor certificate is installed here, so no signature can be checked and every
        /// licence is refused.
        /// </summary>
        public static T Verify<T>(byte[] data, out string message) where T : LicenseEntity
        {
            if ((data == null) || (data.Length == 0))
                message = "the file is empty.";
            else
                message = "its signature cannot be checked, no vendor certificate is installed.";
            return null;
        }
    }
}
