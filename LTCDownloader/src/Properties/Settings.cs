using System.Configuration;

namespace LTCDownloader.Properties
{
    /// <summary>
    /// User settings of LTCDownloader, written by hand in the style of the designer's
    /// generated class.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that was only read as empty, so every value is assigned before
        /// saving and a default still holds after a save and a restart.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues) value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string LastComport
        {
            get { return (string)this["LastComport"]; }
            set { this["LastComport"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastConfig
        {
            get { return (string)this["LastConfig"]; }
            set { this["LastConfig"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastConfigFilename
        {
            get { return (string)this["LastConfigFilename"]; }
            set { this["LastConfigFilename"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("License.lic")]
        public string LicenseFile
        {
            get { return (string)this["LicenseFile"]; }
            set { this["LicenseFile"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Configurations")]
        public string UserConfigDir
        {
            get { return (string)this["UserConfigDir"]; }
        }
    }
}
