/*
 * Probes a serial device on the last selected port, checks the licence and opens a wizard,
 * error-notebook or self-descriptor dialog for it. Each toolbar action first calls RunFinder,
 * which builds a ModelFinder, shows its identity in the status bar and may set ConnectionError,
 * which stops the action. Otherwise Connect builds a fresh ConnectionConfig and
 * CommunicationHandler, a Device is built from the finder's WhoAmI and ParameterSetID, and
 * CloseConnection releases the handler once the dialog closes. The chosen port lives in
 * Settings.LastComport, written through the ComPort setter. The licence is loaded once the form is
 * first shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using RemoteHandler;
using System.IO;
using System.Threading;
using System.Reflection;
using LTCWizard.Properties;
using QLicense;
using System.Data.Common;

namespace LTCWizard
{
  public partial class MainForm : Form
	{
    #region declarations

    /// <summary>
    /// Both viewers are created anew on each click of their button and shown modally.
    /// </summary>
    DescriptorViewer _SelfDescriptor;
    DescriptorViewer _ShowErrors;

    /// <summary>
    /// The State setter maps each stage to a status text and colours.
    /// </summary>
    enum Steps
    {
      Idle = 0,
      Readback = 1,
      Success = 2,
      Fail = 3,
      InitWizard = 4,
      Wizard = 5
    }

    /// <summary>
    /// Built as the application data folder, then "\LTC\", then Settings.UserConfigDir;
    /// tsWizard_Click creates it when missing and passes it to the wizard as its initial directory.
    /// </summary>
    public string UserConfigDirectory
    {
      get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LTC\\" + Settings.UserConfigDir; }
    }


    private bool _ConnectionError = false;
    private bool _Connected = false;
    /// <summary>
    /// Replaced by every successful Connect.
    /// </summary>
    private ConnectionConfig _Connection;
    /// <summary>
    /// Null after CloseConnection until the next Connect.
    /// </summary>
    private CommunicationHandler _Communication;
    /// <summary>
    /// Set by RunFinder and read by the click handlers right after it, so they always work on the
    /// identity of the latest probe.
    /// </summary>
    private ModelFinder _Finder;

    private static Properties.Settings Settings { get { return Properties.Settings.Default; } }
  
    #endregion

    /// <summary>
    /// Ends with a backslash so LicenseDirectory can append to it directly.
    /// </summary>
    public string AppDataDir
    {
      get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LTC\\"; }
    }


    public string LicenseDirectory
    {
      get
      {
        return AppDataDir + "Licenses\\";
      }
    }

    /// <summary>
    /// Search order: a licence found in the startup folder, then one found in LicenseDirectory,
    /// then the settings-named file in LicenseDirectory if it exists, else License.lic in the
    /// startup folder, whether or not that file exists.
    /// </summary>
    public string LicenseFile
    {
      get
      {
        // check if there is a license file in the applications path
        string path = LTCLicenseChecker.FindLicence(Application.StartupPath);
        if (path == "")
        {
          path = LTCLicenseChecker.FindLicence(LicenseDirectory);
        }
        if (path == "")
        {
          if (File.Exists(LicenseDirectory + Settings.LicenseFile))
            return LicenseDirectory + Settings.LicenseFile;
          else
            return Path.Combine(Application.StartupPath, "License.lic");
        }
        else
        {
          return path;
        }
      }
    }
    #region constructor

    /// <summary>
    /// Restores the last used port; setting ComPort also shows it in the status bar and saves it
    /// again.
    /// </summary>
    public MainForm()
    {
      InitializeComponent();

      _Connection = new ConnectionConfig();
      _Connection.Port = Settings.LastComport;
      this.ComPort = Settings.LastComport;
    }

    #endregion

    #region Property setter

    /// <summary>
    /// The message box appears only on a change from false to true, so callers reset this to false
    /// before each probe to get one message per failed action.
    /// </summary>
    bool ConnectionError
    {
      get { return _ConnectionError; }
      set
      {
        if (value)
          if (_ConnectionError != value)
            MessageBox.Show("Communication failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
        _ConnectionError = value;
      }
    }

    bool Connected
    {
      get { return _Connected; }
      set
      {
        _Connected = value;
      }
    }

    /// <summary>
    /// Write-only: updates the label and saves at once, so the choice survives a restart and is
    /// what every action reads from Settings.LastComport.
    /// </summary>
    string ComPort
    {
      set
      {
        lblComPort.Text = value;
        Settings.LastComport = value;
        Settings.Save();
      }
    }

    Steps State
    {
      set
      {
        switch (value)
        {
          case Steps.Idle:
            lblStatus.Text = "Idle";
            lblStatus.BackColor = System.Drawing.SystemColors.Control;
            lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            break;
          case Steps.Readback:
            lblStatus.Text = "Reading back...";
            lblStatus.BackColor = System.Drawing.SystemColors.Control;
            lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            break;
          case Steps.Success:
            lblStatus.Text = "Ready!";
            lblStatus.BackColor = System.Drawing.Color.Green;
            lblStatus.ForeColor = System.Drawing.Color.White;
            break;
          case Steps.Fail:
            lblStatus.Text = "Fail!";
            lblStatus.BackColor = System.Drawing.Color.Red;
            lblStatus.ForeColor = System.Drawing.Color.White;
            break;
          case Steps.InitWizard:
            lblStatus.Text = "Initializing wizard! Please wait...";
            lblStatus.BackColor = System.Drawing.Color.Green;
            lblStatus.ForeColor = System.Drawing.Color.White;
            break;
          case Steps.Wizard:
            lblStatus.Text = "Running wizard!";
            lblStatus.BackColor = System.Drawing.Color.Green;
            lblStatus.ForeColor = System.Drawing.Color.White;
            break;
        }
      }
    }

    #endregion

    #region functions

    private bool Connect(string port)
    {
      return this.Connect(port, true);
    }

    /// <summary>
    /// Returns false with a message box when there are no ports or the port is not listed, e.g.
    /// "COM3" with ports COM1 and COM4 gives "Port COM3 doesn't exist!"; otherwise any open handler
    /// is closed and a new one is built.
    /// </summary>
    private bool Connect(string port, bool adddevice)
    {
      if (SerialPort.GetPortNames().Length == 0)
      {
        MessageBox.Show("No port to connect to!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);                
        return false;
      }

      if (!SerialPort.GetPortNames().Contains(port))
      {
        MessageBox.Show("Port " + port + " doesn't exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);        
        return false;
      }

      // The old handler is closed before its field is replaced, so two handlers never stay open at
      // once.
      if (Connected)
      {
        _Communication.Close();
        _Communication = null;
        _Connection = null;

        Connected = false;
      }

      // Resets without a message so a later failure shows its box again.
      ConnectionError = false;

      _Connection = new ConnectionConfig();
      _Connection.Port = port;

      _Communication = new CommunicationHandler(_Connection);

      Connected = true;

      return true;
    }

    #endregion

    #region Event handler

    /// <summary>
    /// Probes the device, connects, waits for a full refresh, then shows the wizard that matches
    /// the device type and closes the connection afterwards.
    /// </summary>
    private void tsWizard_Click(object sender, EventArgs e)
    {
      if (!Directory.Exists(this.UserConfigDirectory))
        Directory.CreateDirectory(this.UserConfigDirectory);
      
      // Processes pending messages so the window repaints before the probe runs on the UI thread.
      Application.DoEvents();

      this.RunFinder(Settings.LastComport);

      // Set either by a failed probe or by a licence refusal in RunFinder.
      if (ConnectionError)
        return;

      if (!this.Connect(Settings.LastComport, false))
      {
        State = Steps.Fail;
      }
      else
      {
        State = Steps.InitWizard;
        DeviceConfiguration config = new DeviceConfiguration();
        // A null LTCDevice means this identity is not known to the Device class.
        Device dev = new Device((int)_Finder.WhoAmI, (int)_Finder.ParameterSetID);


        if (dev.LTCDevice == null)
        {
          CloseConnection();
          State = Steps.Idle;
          MessageBox.Show("Unknown device version! Please update this software!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        // The device needs its channel before the handler is enabled and asked to refresh every
        // value.
        dev.Channel = _Communication;
        _Communication.Enabled = true;
        _Communication.RefreshAll();

        // Waits five seconds, polling every 100 ms while pumping messages; the form is disabled
        // meanwhile so the window repaints but takes no clicks.
        DateTime now = DateTime.Now;
        DateTime end = DateTime.Now.AddSeconds(5);

        this.Enabled = false;
        while (now < end)
        {
          Thread.Sleep(100);
          now = DateTime.Now;
          Application.DoEvents();
        }
        this.Enabled = true;

        // LTC and Generator share WizardForm, which also receives the licence; LMC uses
        // LMCV4WizardForm; any other WhoAmI opens no dialog and goes straight to closing.
        switch ((Device.WhoAmIs)_Finder.WhoAmI)
        {
          case Device.WhoAmIs.LTC:
          case Device.WhoAmIs.Generator:
            WizardForm wizard = new WizardForm();
            wizard.ShowInTaskbar = false;
            wizard.WizardDevice = dev;
            wizard.InitialDirectory = this.UserConfigDirectory;
            wizard.License = LTCLicenseChecker.CurrentLicense;
            State = Steps.Wizard;
            Application.DoEvents();
            wizard.ShowDialog();
            break;
          case Device.WhoAmIs.LMC:
            LMCV4WizardForm lmcWizard = new LMCV4WizardForm();
            lmcWizard.ShowInTaskbar = false;
            lmcWizard.WizardDevice = dev;
            lmcWizard.InitialDirectory = this.UserConfigDirectory;
            State = Steps.Wizard;
            Application.DoEvents();
            lmcWizard.ShowDialog();
            break;
        }

        CloseConnection();

        State = Steps.Idle;
      }      
    }

    private void tsIdentify_Click(object sender, EventArgs e)
    {
      this.RunFinder(Settings.LastComport);
    }

    /// <summary>
    /// Builds a ModelFinder on the given port with the arguments 1, 100 and 15, copies its
    /// connection error and, on success, writes the device identity into the status bar.
    /// </summary>
    private void RunFinder(string port)
    {
      // Reset first so a failure seen again raises the message box once more.
      ConnectionError = false;
      _Finder = new ModelFinder(new ConnectionConfig() { Port = port }, (byte)1, (ushort)100, (ushort)15);

      ConnectionError = _Finder.ConnectionError;

      if (!_Finder.ConnectionError)
      {
        // WhoAmI is converted through its text to UInt16 and then cast to the enum whose
        // description is shown.
        Device.WhoAmIs type = (Device.WhoAmIs)UInt16.Parse(_Finder.WhoAmI.ToString());

        tsDeviceInfo.Text = "Port: " + port + " Device: " + EnumDescriptionTypeConverter.GetEnumDescription(type) +
                            " / FW: " + _Finder.Firmware.ToString() +
                            " / HW: " + _Finder.Hardware.ToString() +
                            " / Param: V" + _Finder.ParameterSetID.ToString() +
                            " / Serial: " + _Finder.SerialText +
                            " / VendorProdID: " + _Finder.VendorProductID.ToString();

        // Without the device feature, a device is still allowed when its vendor is 0 or matches
        // the licence's company; any other vendor is refused and marked as a connection error,
        // which stops the calling action (set on the field, so no "Communication failed!" box follows).
        if (!LTCLicenseChecker.CheckLicense(LicenseInfoAttribute.LTCLicenseEntries.Feature_Device))
        {
          if ((_Finder.VendorID != LTCLicenseChecker.CurrentLicense.CompanyIdentifier) && (_Finder.VendorID != 0))
          {
            MessageBox.Show("No license to open this device", "License error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LTCLicenseChecker.RunActivationForm(this.LicenseFile, true);
            _ConnectionError = true;
          }
        }
      }
    }

    /// <summary>
    /// Needs a handler from a successful Connect; removes the device, closes and drops the handler,
    /// but leaves _Connection as it is.
    /// </summary>
    private void CloseConnection()
    {
      _Communication.RemoveDevice();
      _Communication.Close();
      _Communication = null;

      Connected = false;
    }

    /// <summary>
    /// The list is rebuilt each time the drop-down opens, so ports attached since the last opening
    /// appear.
    /// </summary>
    private void tsSelectComport_DropDownOpening(object sender, EventArgs e)
    {
      this.FillComports();
    }

    /// <summary>
    /// Ports are sorted by the number in their name, so COM10 follows COM9 instead of COM1 and
    /// /dev/ttyUSB10 follows /dev/ttyUSB9; a name without digits counts as 0.
    /// </summary>
    private void FillComports()
    {
      string[] ports = SerialPort.GetPortNames();
      // The leading "0" gives Convert.ToInt32 a number to parse even when the name has no digits;
      // "COM10" becomes "010", which is 10, so it sorts after "COM9".
      var orderedPorts =
        from port in ports.OrderBy(port => Convert.ToInt32("0" + new string(port.Where(char.IsDigit).ToArray())))
        select port;

      // clear existing entries
      tsSelectComport.DropDownItems.Clear();

      // add the port menu items
      foreach (string port in orderedPorts)
      {
        ToolStripMenuItem item = new ToolStripMenuItem();
        item.Text = port;
        // The Tag carries the port name read back by newComport_Click.
        item.Tag = port;
        item.Click += new EventHandler(newComport_Click);
        tsSelectComport.DropDownItems.Add(item);
      }
    }

    /// <summary>
    /// Only stores the chosen port; the connection is opened later by the next action.
    /// </summary>
    private void newComport_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem item = sender as ToolStripMenuItem;
      string port = item.Tag as string;

      ComPort = port;
    }

    /// <summary>
    /// Same probe-and-connect path as the wizard, then reads the ErrorNotebook table and shows its
    /// registers.
    /// </summary>
    private void tsShowErrors_Click(object sender, EventArgs e)
    {
      this.RunFinder(Settings.LastComport);

      if (ConnectionError)
        return;

      if (!this.Connect(Settings.LastComport, false))
      {
        State = Steps.Fail;
      }
      else
      {
        DeviceConfiguration config = new DeviceConfiguration();
        Device dev = new Device((int)_Finder.WhoAmI, (int)_Finder.ParameterSetID);


        if (dev.LTCDevice == null)
        {
          CloseConnection();
          State = Steps.Idle;
          MessageBox.Show("Unknown device version! Please update this software!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        // The device is added to the handler before the read is requested for it.
        _Communication.AddDevice(dev.LTCDevice);
        _Communication.ReadTable(dev.LTCDevice, "ErrorNotebook");

        // A fixed two-second wait before the registers are handed to the viewer.
        Thread.Sleep(2000);
        _ShowErrors = new DescriptorViewer();
        _ShowErrors.StartPosition = FormStartPosition.CenterScreen;
        _ShowErrors.Text = "Error notebook";
        _ShowErrors.Registers = dev.GetRegisters("ErrorNotebook");
        _ShowErrors.ShowDialog();

        CloseConnection();
      }      
    }

    /// <summary>
    /// Same path as tsShowErrors, but reads the SelfDescriptor table and waits one second after
    /// pumping messages.
    /// </summary>
    private void tsSelfdescriptor_Click(object sender, EventArgs e)
    {
      this.RunFinder(Settings.LastComport);

      if (ConnectionError)
        return;

      if (!this.Connect(Settings.LastComport, false))
      {
        State = Steps.Fail;
      }
      else
      {
        DeviceConfiguration config = new DeviceConfiguration();
        Device dev = new Device((int)_Finder.WhoAmI, (int)_Finder.ParameterSetID);


        if (dev.LTCDevice == null)
        {
          CloseConnection();
          State = Steps.Idle;
          MessageBox.Show("Unknown device version! Please update this software!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        _Communication.AddDevice(dev.LTCDevice);
        _Communication.ReadTable(dev.LTCDevice, "SelfDescriptor");

        Application.DoEvents();
        Thread.Sleep(1000);
        _SelfDescriptor = new DescriptorViewer();
        _SelfDescriptor.Text = "Self descriptor";
        _SelfDescriptor.Registers = dev.GetRegisters("SelfDescriptor");
        _SelfDescriptor.StartPosition = FormStartPosition.CenterScreen;
        _SelfDescriptor.ShowDialog();

        CloseConnection();
      }  
    }

    private void tsAbout_Click(object sender, EventArgs e)
    {
      AboutBoxForm form = new AboutBoxForm();

      form.Product = AppInfo.AssemblyProduct;
      form.AppVersion = AppInfo.AssemblyVersion;
      form.License = LTCLicenseChecker.CurrentLicense;

      form.ShowDialog();
    }

    private void HandleArgs()
    {
      string[] args = Environment.GetCommandLineArgs();

      for (int i = 0; i < args.Length - 1; i++)
      {
        switch (args[i])
        {
          case "-license":
            Settings.LicenseFile = args[i + 1];
            Settings.Save();
            break;
        }
      }
    }

    /// <summary>
    /// Loads the licence found by LicenseFile, shows its logo if it has one and checks the wizard
    /// feature; on failure it shows the checker's last message, opens the activation form and
    /// returns false.
    /// </summary>
    private bool CheckLicense()
    {
      LTCLicenseChecker.LoadLicense(this.LicenseFile);

      // set Logoimage
      if (LTCLicenseChecker.CurrentLicense.HasImage)
      {
        this.appLogo.Image = LTCLicenseChecker.CurrentLicense.LogoImage;
      }

      if (!LTCLicenseChecker.CheckLicense(LicenseInfoAttribute.LTCLicenseEntries.Feature_Wizard))
      {
        MessageBox.Show(LTCLicenseChecker.LastMessage, "License error", MessageBoxButtons.OK, MessageBoxIcon.Information);
        // Activation is given the settings-named file inside LicenseDirectory.
        LTCLicenseChecker.RunActivationForm(Path.Combine(LicenseDirectory, Settings.LicenseFile), true);
        return false;
      }

      return true;
    }
    #endregion

    /// <summary>
    /// Arguments are handled first so a file named by -license is already in the settings when
    /// CheckLicense resolves LicenseFile.
    /// </summary>
    private void MainForm_Shown(object sender, EventArgs e)
    {
      this.HandleArgs();

      if (!this.CheckLicense())
      {
      }
    }
  }
}
