using System.Configuration;

namespace LTCWizard.Properties
{
  /// <summary>
  /// Hand-written application settings (the SDK build generates no settings class). Only the keys
  /// the program reads. Mono writes a user setting that was only read back as empty on Save(), so
  /// an empty stored value reads as the default.
  /// </summary>
  internal sealed class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

    public static Settings Default
    {
      get { return defaultInstance; }
    }

    private string Get(string key, string fallback)
    {
      string value = this[key] as string;
      return string.IsNullOrEmpty(value) ? fallback : value;
    }

    /// <summary>
    /// Serial port used for the last connection.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("COM1")]
    public string LastComport
    {
      get { return Get("LastComport", "COM1"); }
      set { this["LastComport"] = value; }
    }

    /// <summary>
    /// Name of the licence file in the licence folder; set by the "-license" argument.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("License.lic")]
    public string LicenseFile
    {
      get { return Get("LicenseFile", "License.lic"); }
      set { this["LicenseFile"] = value; }
    }

    /// <summary>
    /// Folder below the per-user LTC folder that holds the configurations saved by the wizard.
    /// </summary>
    [ApplicationScopedSetting]
    [DefaultSettingValue("Configurations")]
    public string UserConfigDir
    {
      get { return Get("UserConfigDir", "Configurations"); }
    }
  }
}
