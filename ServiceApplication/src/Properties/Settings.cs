/*
 * Holds the program's user-scoped settings behind one shared, synchronized instance. Each property
 * reads or writes a named entry of the settings store and casts it to its declared type. When
 * nothing was saved, the default text in the property's attribute is converted to that type on
 * first read. Save re-assigns every value in PropertyValues, which marks each one changed, and
 * then lets the base class persist them.
 */
using System.Collections.Generic;

namespace ServiceApplication.Properties
{
  /// <summary>
  /// The program's user settings (hand-written; the SDK build generates no settings class).
  /// </summary>
  internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
  {
    /// <summary>
    /// Created once per process. Synchronized wraps the instance so that calls from several threads
    /// are serialized.
    /// </summary>
    private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

    public static Settings Default
    {
      // Every caller shares this one instance, so a value set anywhere is seen everywhere and is
      // written by the next Save.
      get { return defaultInstance; }
    }

    /// <summary>
    /// Mono writes a setting that was only read as an empty value; assigning each value to itself
    /// before saving keeps it.
    /// </summary>
    public override void Save()
    {
      // Assigning a value to itself marks it changed, so the base Save writes it even if it was
      // only read.
      foreach (global::System.Configuration.SettingsPropertyValue v in PropertyValues)
        v.PropertyValue = v.PropertyValue;
      base.Save();
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string LastComport
    {
      // Each getter casts the stored object, so an entry holding another type throws
      // InvalidCastException on read.
      get { return (string)(this["LastComport"]); }
      set { this["LastComport"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("57600")]
    public int LastBaudRate
    {
      // The default text "57600" is converted to an int before this cast unboxes it.
      get { return (int)(this["LastBaudRate"]); }
      set { this["LastBaudRate"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("License.lic")]
    public string LicenseFile
    {
      // Holds a file name taken as text. Nothing here checks that the file exists.
      get { return (string)(this["LicenseFile"]); }
      set { this["LicenseFile"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("0")]
    public int MainFormWidth
    {
      // The four main-form values all start at 0 until something stores a size or position.
      get { return (int)(this["MainFormWidth"]); }
      set { this["MainFormWidth"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("0")]
    public int MainFormHeight
    {
      get { return (int)(this["MainFormHeight"]); }
      set { this["MainFormHeight"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("0")]
    public int MainFormX
    {
      get { return (int)(this["MainFormX"]); }
      set { this["MainFormX"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("0")]
    public int MainFormY
    {
      get { return (int)(this["MainFormY"]); }
      set { this["MainFormY"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("False")]
    public bool AutoStartPoll
    {
      // The default text "False" becomes a bool through the settings conversion.
      get { return (bool)(this["AutoStartPoll"]); }
      set { this["AutoStartPoll"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("True")]
    public bool NotifyParamChange
    {
      // This flag is the only setting that defaults to True.
      get { return (bool)(this["NotifyParamChange"]); }
      set { this["NotifyParamChange"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("500")]
    public int CharPoints
    {
      // Defaults to 500, converted from its attribute text.
      get { return (int)(this["CharPoints"]); }
      set { this["CharPoints"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string CloudKey
    {
      get { return (string)(this["CloudKey"]); }
      set { this["CloudKey"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string CloudServerWebSocket
    {
      get { return (string)(this["CloudServerWebSocket"]); }
      set { this["CloudServerWebSocket"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("ws://127.0.0.1:5080/ws-device")]
    public string CloudServerWebDataSocket
    {
      // Unlike the other endpoint setting, this one has a non-empty default address.
      get { return (string)(this["CloudServerWebDataSocket"]); }
      set { this["CloudServerWebDataSocket"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example/apps/Updates.xml")]
    public string UpdateUrl
    {
      get { return (string)(this["UpdateUrl"]); }
      set { this["UpdateUrl"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string STLinkPath
    {
      // Stores a path as plain text, not checked on read or write.
      get { return (string)(this["STLinkPath"]); }
      set { this["STLinkPath"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string BLESerialPort
    {
      // The three serial-port settings below are independent strings, so each tool can remember
      // its own port.
      get { return (string)(this["BLESerialPort"]); }
      set { this["BLESerialPort"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string TerminalSerialPort
    {
      get { return (string)(this["TerminalSerialPort"]); }
      set { this["TerminalSerialPort"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("")]
    public string WifiSerialPort
    {
      get { return (string)(this["WifiSerialPort"]); }
      set { this["WifiSerialPort"] = value; }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("Configurations")]
    public string UserConfigDir
    {
      // A relative name by default, so it resolves against the process's working directory when
      // used as a path.
      get { return (string)(this["UserConfigDir"]); }
      set { this["UserConfigDir"] = value; }
    }

    /// <summary>
    /// Stored as XML. The default is an empty array element, so a fresh profile reads as an empty
    /// list, not null.
    /// </summary>
    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
    [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfChartFormPositionItem />")]
    public List<ChartFormPositionItem> ChartForms
    {
      // Returns the stored list itself. Items changed in place inside it are still written because
      // Save re-assigns every value.
      get { return ((List<ChartFormPositionItem>)(this["ChartForms"])); }
      set { this["ChartForms"] = value; }
    }
  }
}
