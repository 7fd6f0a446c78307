using System;
using System.IO;
using System.Linq;
using CommonLicense;
using QLicense;

namespace RemoteHandler
{
    /// <summary>
    /// Loads the licence file, has QLicense verify it and answers which entries it grants. Only a
    /// verified licence grants anything: otherwise CurrentLicense is an empty licence and
    /// LastMessage says why.
    /// </summary>
    public static class LTCLicenseChecker
    {
        // Why no licence is in force; null once a licence was verified.
        static string _Refusal = "No licence has been loaded.";

        public static LTCLicense CurrentLicense { get; private set; } = new LTCLicense();

        public static string LastMessage { get; private set; } = _Refusal;

        /// <summary>
        /// The first licence file (*.lic) in directory, or "" when there is none or the directory
        /// does not exist.
        /// </summary>
        public static string FindLicence(string directory)
        {
            if (!Directory.Exists(directory))
                return "";
            return Directory.GetFiles(directory, "*.lic").OrderBy(f => f).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// Reads and verifies the licence file. A missing, unreadable or unverified file leaves an
        /// empty licence; it never throws.
        /// </summary>
        public static bool LoadLicense(string path)
        {
            CurrentLicense = new LTCLicense();
            if (!File.Exists(path))
                return Refuse("No licence file was found at " + path + ".");
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception ex)
            {
                return Refuse("The licence file " + path + " cannot be read: " + ex.Message);
            }
            LTCLicense licence = LicenseVerifier.Verify<LTCLicense>(data, out string message);
            if (licence == null)
                return Refuse("The licence file " + path + " is not valid: " + message);
            CurrentLicense = licence;
            _Refusal = null;
            LastMessage = "The licence is valid.";
            return true;
        }

        static bool Refuse(string reason)
        {
            _Refusal = reason;
            LastMessage = reason;
            return false;
        }

        /// <summary>
        /// True only when a verified licence grants the entry; otherwise LastMessage says why.
        /// </summary>
        public static bool CheckLicense(LicenseInfoAttribute.LTCLicenseEntries entry)
        {
            if (_Refusal != null)
            {
                LastMessage = _Refusal;
                return false;
            }
            if (!CurrentLicense.Entries.Contains(entry))
            {
                LastMessage = "The licence does not grant " + entry + ".";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the activation dialog for licenceFile with LastMessage as the reason. The user can
        /// pick a licence file, which is copied to licenceFile and loaded. With modal the call
        /// returns when the dialog closes, otherwise at once.
        /// </summary>
        public static void RunActivationForm(string licenceFile, bool modal)
        {
            LicenseActivationForm form = new LicenseActivationForm(licenceFile, LastMessage);
            if (modal)
            {
                form.ShowDialog();
                form.Dispose();
            }
            else
            {
                form.Show();
            }
        }
    }
}
