/*
 * Holds the main window's shared state: the current device, configuration and communication
 * objects, the child windows it opens, and the folders under the user's application data where
 * configurations, backups and licences live. The Connected and DeviceAdded setters enable or
 * disable whole groups of toolbar items and panels. The rest of the form changes what is available
 * by assigning these flags. The constructor restores the saved window bounds and creates the
 * folders. Closing shuts communication down before closing the child windows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RemoteHandler;

namespace ServiceApplication
{
  /// <summary>
  /// The constructor, the state the other pieces share, and the start-up and shut-down helpers.
  /// </summary>
  public partial class MainForm : Form
  {
    public const string TITLE = "LTC Service Application";

    /// <summary>
    /// Wrapped in separators, so AppDataDir ends with one and subfolder names can be appended
    /// directly.
    /// </summary>
    private static readonly string LTCPath = Path.DirectorySeparatorChar + "LTC" + Path.DirectorySeparatorChar;
    /// <summary>
    /// Dialog filter of three pairs, each a display text followed by a file pattern.
    /// </summary>
    private readonly string LTCLMCExtensionFilter = "LTC Config file (.ltc)|*.ltc|LTC Config file (.xml)|*.xml|LMC Config file (.lmc)|*.lmc";

    private Device _Device;
    private DeviceConfiguration _Configuration;
    private CommunicationHandler _Communication;
    private ConnectionConfig _Connection;
    private ModelFinder _Finder;
    private ConfigDownloader _Downloader;
    private UpdateChecker _UpdateChecker;
    private int LMCMotor = 1;
    private int _ComErrorCount;
    private bool _Jesus;
    private int _JesusCounter;
    /// <summary>
    /// Path of the last configuration opened; a drag and drop sets it before calling
    /// OpenConfiguration.
    /// </summary>
    private string OpenedConfiguration = "";
    private string _DownloadFileName = "";
    /// <summary>
    /// Starts null, unlike _MassParamLists, which is created here.
    /// </summary>
    private List<ChartForm> _ChartForms;
    private List<MassParamList> _MassParamLists = new List<MassParamList>();

    private WizardForm _WizardForm;
    private LMCWizardForm _LMCWizardForm;
    private LMCV4WizardForm _LMCV4WizardForm;
    private HubLTTestForm _HubLTTestForm;
    private LongTermTest _LTForm;
    private STLinkProgrammer _STProgrammer;
    private BLEConnectorForm _BLEConnection;
    private SerialTerminalForm _SerialTerminalForm;
    private SerialTerminalForm _WifiModuleConnection;
    private TextLogForm _LogWindow;
    private DataDumpForm _DataDumpForm;
    private CheckListForm _CheckListForm;
    private MotorCalibration _CalibrationForm;
    private MotorHandlerForm _MotorHandlerForm;
    private CloudInterfaceSelectorForm _CloudInterfacesForm;
    private CloudCommunication.CloudCommunicationInterface _CloudConnect;

    private static Properties.Settings Settings { get { return Properties.Settings.Default; } }

    public MainForm()
    {
      InitializeComponent();
      // The bounds are restored only when both a width and a height were saved; otherwise the
      // designer's start position applies.
      if (Settings.MainFormWidth > 0 && Settings.MainFormHeight > 0)
      {
        StartPosition = FormStartPosition.Manual;
        Location = new Point(Settings.MainFormX, Settings.MainFormY);
        Size = new Size(Settings.MainFormWidth, Settings.MainFormHeight);
      }
      // CreateDirectory does nothing when the folder already exists, so every start can call it.
      Directory.CreateDirectory(ConfigDirectory);
      Directory.CreateDirectory(BackupDirectory);
      Directory.CreateDirectory(UserConfigDirectory);
    }

    private string AppDataDir
    {
      get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + LTCPath; }
    }

    private string UserConfigDirectory
    {
      // Settings.UserConfigDir is appended as it is, so any trailing separator has to come from
      // the setting.
      get { return AppDataDir + Settings.UserConfigDir; }
    }

    /// <summary>
    /// Layout files written on connect; ends with a separator.
    /// </summary>
    private string ConfigDirectory
    {
      get { return AppDataDir + "Config" + Path.DirectorySeparatorChar; }
    }

    private string BackupDirectory
    {
      get { return AppDataDir + "Backup" + Path.DirectorySeparatorChar; }
    }

    private string LicenseDirectory
    {
      get { return AppDataDir + "Licenses" + Path.DirectorySeparatorChar; }
    }

    /// <summary>
    /// A licence beside the executable, then one in the licence folder, then the configured
    /// file name in that folder, else "License.lic" beside the executable.
    /// </summary>
    private string LicenseFile
    {
      get
      {
        string path = LTCLicenseChecker.FindLicence(Application.StartupPath);
        // An empty result means no licence was found there, and the next place is tried.
        if (path == "")
          path = LTCLicenseChecker.FindLicence(LicenseDirectory);
        if (path != "")
          return path;
        if (File.Exists(LicenseDirectory + Settings.LicenseFile))
          return LicenseDirectory + Settings.LicenseFile;
        // This fallback is returned even when no such file exists, so the property always yields a
        // path.
        return Path.Combine(Application.StartupPath, "License.lic");
      }
    }

    private bool _ConnectionError;
    private bool ConnectionError
    {
      get { return _ConnectionError; }
      set
      {
        // The message appears only on a change from false to true.
        if (value && !_ConnectionError)
          MessageBox.Show("Communication failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        _ConnectionError = value;
      }
    }

    private bool _Connected;
    private bool Connected
    {
      get { return _Connected; }
      set
      {
        _Connected = value;
        // Every assignment sets Enabled on all the listed items again, even when the value is
        // unchanged.
        lblConnection.Text = value ? "Open" : "Closed";
        // These start disabled (designer) and follow the connection.
        foreach (var c in new Control[] { tsLTCDeviceAction, tsHubDeviceAction, sysModePanel, phTestPanel, lmcsysModePanel, panelHubConfigIndex })
          c.Enabled = value;
        foreach (var i in new ToolStripItem[] { tsCloseConnection, tsOpenForDL, tsUploadConfiguration, tsStartPoll, tsStartPollConfig, tsRefeshAll, tsDirectSpeedUp, tsDirectSpeedDown,
          tsDirectPWMControlLeft, tsDirectPWMControlUp, tsDirectPWMControlDown, tsDirectPWMControlRight,
          tsDirectCurrentControlLeft, tsDirectCurrentControlUp, tsDirectCurrentControlDown, tsDirectCurrentControlRight })
          i.Enabled = value;
      }
    }

    private bool _DeviceAdded;
    private bool DeviceAdded
    {
      get { return _DeviceAdded; }
      set
      {
        _DeviceAdded = value;
        // These start disabled (designer) and follow the open configuration.
        foreach (var i in new ToolStripItem[] { tsCloseConfig, tsSaveConfig, tsBackup, tsMetadata, tsSearch, tsMassList, tsLongTermTest })
          i.Enabled = value;
      }
    }

    private bool Poll
    {
      // The state lives in the toolbar button's Checked flag, so the button and the code always
      // agree.
      get { return tsStartPoll.Checked; }
      set { tsStartPoll.Checked = value; }
    }

    private bool PollConfig
    {
      get { return tsStartPollConfig.Checked; }
      set { tsStartPollConfig.Checked = value; }
    }

    private string QueueCount
    {
      set { lblQueue.Text = value; }
    }

    /// <summary>
    /// The Modbus slave address typed in the toolbar; text that is no address gives 1.
    /// </summary>
    private byte SlaveAddress
    {
      // TryParse accepts 0 to 255: "17" gives 17, while "300" or "abc" gives 1.
      get { return byte.TryParse(txtSlaveAddress.Text, out byte a) ? a : (byte)1; }
    }

    private void CreateViewer(string title, string tablename, string guid)
    {
      // Short form with an empty location and size.
      CreateViewer(title, tablename, guid, new Point(), new Size(), true, 0, 0, 0);
    }

    /// <summary>
    /// A configuration file dropped on the window is opened.
    /// </summary>
    private void InitDragDrop()
    {
      AllowDrop = true;
      // Only file drops are accepted; other data shows the no-drop cursor.
      DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
      DragDrop += (s, e) =>
      {
        var files = e.Data.GetData(DataFormats.FileDrop) as string[];
        // Only the first dropped file is opened and the rest are ignored.
        if (files == null || files.Length == 0) return;
        OpenedConfiguration = files[0];
        OpenConfiguration(files[0]);
      };
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (_Communication != null)
      {
        // Communication is disabled and closed before any child window is closed.
        _Communication.Enabled = false;
        _Communication.Close();
      }
      // The ?. skips windows that were never opened. The mass lists are copied to an array first,
      // so the loop does not depend on the list while those windows close.
      foreach (var f in new Form[] { _WizardForm, _LMCWizardForm, _LMCV4WizardForm, _HubLTTestForm, _LTForm, _STProgrammer, _BLEConnection, _SerialTerminalForm, _WifiModuleConnection, _DataDumpForm, _CheckListForm, _CalibrationForm }.Concat(_MassParamLists.ToArray()))
        f?.Close();
    }
  }
}
