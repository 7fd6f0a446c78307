/*
 * Checks that LTCLicenseChecker grants nothing unless a licence file verifies. A missing file and
 * a hand-written file with a bad signature must both make LoadLicense return false and leave
 * CurrentLicense empty. Every entry must then be refused, with the same reason in LastMessage. A
 * second test covers FindLicence, which looks for a .lic file in a folder. Each test has its own
 * temporary folder, which Dispose removes.
 */
using System;
using System.IO;
using QLicense;
using RemoteHandler;
using Xunit;

namespace Tests
{
    public class LicenseTests : IDisposable
    {
        /// <summary>
        /// New for each test, since xUnit makes a fresh instance of the class per test.
        /// </summary>
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "lic-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The missing-file case never creates the folder, hence the check.
            if (Directory.Exists(_Dir))
                Directory.Delete(_Dir, true);
        }

        [Theory]
        [InlineData(false, "No licence file")]
        [InlineData(true, "not valid")]
        public void WithoutAVerifiedFileTheLicenceIsEmptyAndRefusesEveryEntry(bool handMade, string reason)
        {
            string path = Path.Combine(_Dir, "License.lic");
            if (handMade)
            {
                // A file that claims a company, the wizard pages and every entry, with no valid signature.
                Directory.CreateDirectory(_Dir);
                File.WriteAllText(path, "<License CompanyIdentifier=\"7\" WizardTabs=\"65535\" Entries=\"" +
                    string.Join(",", Enum.GetNames(typeof(LicenseInfoAttribute.LTCLicenseEntries))) + "\" Signature=\"AAAA\" />");
            }

            // The reason given on load is the same one every later CheckLicense gives, so a
            // refused entry can be traced back to the file.
            Assert.False(LTCLicenseChecker.LoadLicense(path));
            Assert.Contains(reason, LTCLicenseChecker.LastMessage);

            var licence = LTCLicenseChecker.CurrentLicense;
            Assert.False(licence.HasImage);
            Assert.Equal(0, licence.CompanyIdentifier);
            Assert.Equal(0, licence.WizardTabs);
            foreach (LicenseInfoAttribute.LTCLicenseEntries entry in Enum.GetValues(typeof(LicenseInfoAttribute.LTCLicenseEntries)))
            {
                Assert.False(LTCLicenseChecker.CheckLicense(entry));
                Assert.Contains(reason, LTCLicenseChecker.LastMessage);
            }
        }

        [Fact]
        public void FindLicenceGivesEmptyForAMissingFolderAndTheFileInAFolderThatHasOne()
        {
            // A folder that does not exist gives an empty string rather than an exception, and so
            // does a folder holding only a non-.lic file.
            Assert.Equal("", LTCLicenseChecker.FindLicence(_Dir));
            Directory.CreateDirectory(_Dir);
            File.WriteAllText(Path.Combine(_Dir, "readme.txt"), "");
            Assert.Equal("", LTCLicenseChecker.FindLicence(_Dir));
            string path = Path.Combine(_Dir, "Company.lic");
            File.WriteAllText(path, "x");
            // With a .lic file present, the full path is returned.
            Assert.Equal(path, LTCLicenseChecker.FindLicence(_Dir));
        }
    }
}
