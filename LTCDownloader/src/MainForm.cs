/*
 * Main window of a tool that writes a saved device configuration file to a device over a serial
 * port. A configuration is opened from the command line, the open dialog or the remembered last
 * file into a Device model. The download button then identifies the attached device with
 * ModelFinder, checks that its parameter set matches, connects a CommunicationHandler and hands
 * the work to a ConfigDownloader, whose events call back into this form to set status, progress
 * and final register values. Other toolbar actions reuse the same identify-then-connect sequence
 * to read registers into a new file or show them in a viewer. A license check runs when the form
 * is first shown, and again for non-OEM licenses inside every identification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Threading.Tasks;
using System.Diagnostics;

using RemoteHandler;
using QLicense;

using LTCDownloader.Properties;

namespace LTCDownloader
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Device model built from the opened configuration; OpenConfiguration replaces it, and
        /// saving settings replaces it with a model of the identified device, so
        /// CompareParameterSets and Connect see whichever ran last.
        /// </summary>
        private Device _Device;
        private ConnectionConfig _Connection;
        /// <summary>
        /// Live link to the port; null whenever no connection is open, and CloseConnection nulls it
        /// again, so callers must connect before using it.
        /// </summary>
        private CommunicationHandler _Communication;
        /// <summary>
        /// Null when no valid configuration is loaded; btnDoit_Click uses this as its signal to
        /// stop before downloading.
        /// </summary>
        private DeviceConfiguration _Configuration;
        /// <summary>
        /// Result of the most recent RunFinder call; the download, save and viewer paths all read
        /// the device's identity, firmware and parameter set from it.
        /// </summary>
        private ModelFinder _Finder;
        private DescriptorViewer _SelfDescriptor;
        private DescriptorViewer _ShowErrors;
        /// <summary>
        /// Set by HandleArgs when the program was started with a configuration file, and read in
        /// MainForm_Shown to hide the editing and system toolbar items.
        /// </summary>
        private bool _LowGUI = false;

        /// <summary>
        /// Uses the assembly's title attribute when it is present and non-empty; otherwise falls
        /// back to the assembly file name without its extension.
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Setting the title changes both the window caption and the large header label, so the two
        /// stay in step.
        /// </summary>
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
                lblTitle.Text = value;
            }
        }

        /// <summary>
        /// Per-user roaming application data folder with an LTC subfolder, always ending in a
        /// backslash so the other paths can append names directly.
        /// </summary>
        public string AppDataDir
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\LTC\";
            }
        }

        /// <summary>
        /// Builds on AppDataDir's trailing backslash; the open and save dialogs start here.
        /// </summary>
        public string UserConfigDirectory
        {
            get
            {
                return AppDataDir + Settings.UserConfigDir;
            }
        }

        public string LicenseDirectory
        {
            get
            {
                return AppDataDir + @"Licenses\";
            }
        }

        /// <summary>
        /// Searches for a license in this order: the program folder, then the license folder under
        /// AppDataDir, then the file named in settings inside that folder, and finally License.lic
        /// beside the executable, which is returned even if it does not exist.
        /// </summary>
        public string LicenseFile
        {
            get
            {
                string result = LTCLicenseChecker.FindLicence(Application.StartupPath);
                // An empty string from the search means nothing was found in that folder.
                if (result == "")
                {
                    result = LTCLicenseChecker.FindLicence(LicenseDirectory);
                }

                if (result == "")
                {
                    if (File.Exists(LicenseDirectory + Settings.LicenseFile))
                        return LicenseDirectory + Settings.LicenseFile;
                    else
                        return Path.Combine( Application.StartupPath, "License.lic");
                }
                else
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// Has no trailing separator, so RunFinder adds a slash before the daily log file name.
        /// </summary>
        public string DownloadLogDirectory
        {
            get { return AppDataDir + "DownloadLog"; }
        }

        /// <summary>
        /// Stages of a download or readback shown to the user; the State setter maps each to a
        /// status text and colour.
        /// </summary>
        private enum Steps
        {
            Idle = 0,
            Write = 1,
            Readback = 2,
            Success = 3,
            Fail = 4,
        }

        /// <summary>
        /// Write-only: it only repaints the status label and keeps no record of the current step.
        /// </summary>
        private Steps State
        {
            set
            {
                switch (value)
                {
                    case Steps.Idle:
                        lblStatus.Text = "Idle";
                        lblStatus.BackColor = SystemColors.Control;
                        lblStatus.ForeColor = SystemColors.ControlText;
                        break;
                    case Steps.Write:
                        lblStatus.Text = "Writing configuration...";
                        lblStatus.BackColor = SystemColors.Control;
                        lblStatus.ForeColor = SystemColors.ControlText;
                        break;
                    case Steps.Readback:
                        lblStatus.Text = "Reading back...";
                        lblStatus.BackColor = SystemColors.Control;
                        lblStatus.ForeColor = SystemColors.ControlText;
                        break;
                    case Steps.Success:
                        lblStatus.Text = "Ready!";
                        lblStatus.BackColor = Color.Green;
                        lblStatus.ForeColor = Color.White;
                        break;
                    case Steps.Fail:
                        lblStatus.Text = "Fail!";
                        lblStatus.BackColor = Color.Red;
                        lblStatus.ForeColor = Color.White;
                        break;
                }
                // Pumps the message queue so the new text appears before the blocking work that
                // follows on the UI thread.
                Application.DoEvents();
            }
        }

        private bool _ConnectionError = false;
        /// <summary>
        /// The error box is shown only on a change from false to true, so repeated failures do not
        /// stack messages, and setting it to false first rearms the message.
        /// </summary>
        private bool ConnectionError
        {
            get { return _ConnectionError; }
            set
            {
                if (value == true) if (_ConnectionError != value) MessageBox.Show("Communication failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                _ConnectionError = value;
            }
        }

        private bool _Connected = false;
        /// <summary>
        /// Tracks whether Connect created a handler that has not yet been closed; Connect uses it
        /// to close the old handler before opening a new one.
        /// </summary>
        private bool Connected
        {
            get { return _Connected; }
            set { _Connected = value; }
        }

        /// <summary>
        /// Shorthand for the application's persisted settings object.
        /// </summary>
        private static LTCDownloader.Properties.Settings Settings
        {
            get
            {
                return LTCDownloader.Properties.Settings.Default;
            }
        }

        /// <summary>
        /// Each change is saved to settings at once, so the chosen port is remembered across runs.
        /// </summary>
        private string ComPort
        {
            set
            {
                lblComPort.Text = value;
                Settings.LastComport = value;
                Settings.Save();
            }
        }

        private string _CurrentConfig = "";
        /// <summary>
        /// Shows the directory and file name on two lines; with a bare name such as a.ltc the
        /// directory is empty and Trim drops the leading newline, leaving only a.ltc.
        /// </summary>
        private string CurrentConfig
        {
            set
            {
                _CurrentConfig = value;
                lblCurrentConfig.Text = (Path.GetDirectoryName(value) + "\n" + Path.GetFileName(value)).Trim();
            }
        }

        /// <summary>
        /// Created anew for each download in DeviceSetup; its event handlers below read and write
        /// through it.
        /// </summary>
        private ConfigDownloader _Downloader = null;               

        public MainForm()
        {
            InitializeComponent();
            _Connection = new ConnectionConfig();
            // The remembered port is also written back through ComPort, which updates the status
            // label and saves settings again.
            _Connection.Port = Settings.LastComport;
            ComPort = Settings.LastComport;
        }

        /// <summary>
        /// Loads the license found by LicenseFile, shows its logo if it carries one, and when the
        /// downloader entry is not licensed shows the reason, opens the activation form and returns
        /// false.
        /// </summary>
        private bool CheckLicense()
        {
            LTCLicenseChecker.LoadLicense(LicenseFile);
            // This runs after MainForm_Load, so a license logo replaces any OEM logo set there.
            if (((LicenseEntity)LTCLicenseChecker.CurrentLicense).HasImage)
            {
                appLogo.Image = ((LicenseEntity)LTCLicenseChecker.CurrentLicense).LogoImage;
            }

            if (!LTCLicenseChecker.CheckLicense(LicenseInfoAttribute.LTCLicenseEntries.AppLTCDownloader))
            {
                MessageBox.Show(LTCLicenseChecker.LastMessage, "License error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LTCLicenseChecker.RunActivationForm(Path.Combine( LicenseDirectory, Settings.LicenseFile), true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Arguments are handled before the license check, so a file given on the command line is
        /// already opened even when the license check fails and the rest is skipped.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            HandleArgs();

            if (!CheckLicense()) return;

            if (_LowGUI)
            {                
                mainToolbar1.Visible = false;                
                tsShowErrors.Visible = false;
                tsSystem.Visible = false;
            }
            else
            {
                // Without a command-line file the last opened configuration is reloaded, but only
                // if that file still exists.
                if(Settings.LastConfig != "" && File.Exists(Settings.LastConfig))
                {
                    CurrentConfig = Settings.LastConfigFilename;
                    OpenConfiguration(Settings.LastConfig);
                }
            }
        }

        /// <summary>
        /// The first argument is the executable itself; exactly one further argument that names an
        /// existing file opens it and switches to the reduced interface.
        /// </summary>
        private void HandleArgs()
        {
            var args = Environment.GetCommandLineArgs();
            if (args.Length == 2 && File.Exists(args[1]))
            {
                CurrentConfig = args[1];

                Settings.LastConfigFilename = args[1];
                Settings.LastConfig = args[1];

                OpenConfiguration(args[1]);
                _LowGUI = true;
            }
            else
            {
                // Otherwise arguments are scanned in pairs; the loop stops one short of the end so
                // args[idx + 1] always exists, and a -license value is stored and saved.
                for (int idx = 0; idx < args.Length - 1; idx++)
                {
                    switch (args[idx])
                    {
                        case "-license":
                            Settings.LicenseFile = args[idx + 1];
                            Settings.Save();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A cancelled dialog returns before any settings change, so the previous configuration
        /// stays remembered.
        /// </summary>
        private void tsOpenConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = UserConfigDirectory;
            dialog.Title = "Open settings";
            dialog.DefaultExt = "ltc";
            dialog.Filter = "LTC Config file (.ltc)|*.ltc|LTC Config file (.xml)|*.xml|LMC Config file (.lmc)|*.lmc";
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            Settings.LastConfigFilename = dialog.SafeFileName;
            Settings.LastConfig = dialog.FileName;
            Settings.Save();

            // The label gets only the file name, while the full path is stored in LastConfig for
            // later reloads.
            CurrentConfig = dialog.SafeFileName;
            OpenConfiguration(dialog.FileName);
        }

        /// <summary>
        /// Builds _Device from the file and copies each register value saved in the file onto it by
        /// address; on an unreadable file or an unknown device version it reports the error and
        /// leaves _Configuration null.
        /// </summary>
        private void OpenConfiguration(string filename)
        {
            _Configuration = DeviceConfiguration.Open(filename);
            if (_Configuration == null)
            {
                MessageBox.Show("Invalid configuration:\n\n" + filename, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Device.Restore restore = new Device.Restore(filename);

            // A non-negative Map selects the device model by that map, otherwise the model is
            // chosen by WhoAmI; both use the file's parameter set.
            if (_Configuration.Device.LTCDevice.Map > -1) 
            {
                _Device = new Device(_Configuration.Device.LTCDevice.Map, _Configuration.Device.LTCDevice.ParameterSetID);
            }
            else
            {
                _Device = new Device(_Configuration.Device.LTCDevice.WhoAmI, _Configuration.Device.LTCDevice.ParameterSetID);
            }
            // A null LTCDevice means no model matches this device type and parameter set.
            if (_Device.LTCDevice == null)
            {
                _Configuration = null;
                MessageBox.Show("Unknown device version! Please update this software!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            foreach (LTCDevice.Register reg in _Device.LTCDevice.Registers)
            {
                reg.Value = restore.GetValue(reg.Address);
            }

            // Default values and patch registers come from the configuration itself rather than
            // the restored register values.
            _Device.LTCDevice.DefaultValues = _Configuration.Device.LTCDevice.DefaultValues;
            _Device.PatchRegisters.AddRange(_Configuration.Device.PatchRegisters);

            //-- Write device meta data to labels --//
            lblArticleNumber.Text = _Configuration.Metadata.ArticleNumber;
            lblCustomer.Text = _Configuration.Metadata.Customer;
            lblRemark.Text = _Configuration.Metadata.Remark;
            lblTableType.Text = _Configuration.Metadata.TableType;
            lblVendorProductID.Text = _Configuration.Metadata.VendorProductID.ToString();
            lblVendorParam1.Text = _Configuration.Metadata.VendorParam1.ToString();
            lblVendorParam2.Text = _Configuration.Metadata.VendorParam2.ToString();
        }

        /// <summary>
        /// The list is rebuilt each time it opens, so ports added or removed since the last look
        /// appear.
        /// </summary>
        private void tsSelectComport_DropDownOpening(object sender, EventArgs e)
        {
            FillComports();
        }

        private void FillComports()
        {
            string[] comports = SerialPort.GetPortNames();
            // Ports are sorted by their number rather than as text, so COM10 follows COM9 instead
            // of COM1.
            // The number is taken from the digits of any port name (COM10, /dev/ttyUSB10).
            IEnumerable<string> orderedPorts = comports.OrderBy(port => Convert.ToInt64("0" + new string(port.Where(char.IsDigit).ToArray())));

            tsSelectComport.DropDownItems.Clear();
            foreach (string port in orderedPorts)
            {
                ToolStripMenuItem newComport = new ToolStripMenuItem();
                newComport.Text = port;
                // The port name is kept in Tag so the shared click handler can read it back.
                newComport.Tag = port;
                newComport.Click += new EventHandler(newComport_Click);
                tsSelectComport.DropDownItems.Add(newComport);
            }
        }

        private void newComport_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem newComport = sender as ToolStripMenuItem;
            string comport = newComport.Tag as string;
            ComPort = comport;
        }

        /// <summary>
        /// Runs on form close; returns early when no configuration device was built, and guards
        /// each handler call because no connection may be open.
        /// </summary>
        private void RemoveDevice()
        {
            if (_Device == null) return;

            if(_Communication != null) _Communication.Enabled = false;
            if(_Communication != null) _Communication.RemoveDevice();
            _Configuration = null;
        }

        /// <summary>
        /// Fails with a message when no ports exist at all or the requested port is absent;
        /// otherwise drops any existing connection and opens a fresh handler on the port.
        /// </summary>
        private bool Connect(string port)
        {
            if (SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show("No port to connect to!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (!SerialPort.GetPortNames().Contains(port))
            {
                MessageBox.Show("Port " + port.ToString() + " doesn't exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Reconnecting while connected closes the old handler first, so only one handler holds
            // the port.
            if (Connected) 
            {
                _Communication.Close();
                _Communication = null;
                _Connection = null;
                Connected = false;
            }
            // Clearing the flag here means a later failure shows its message box again.
            ConnectionError = false;

            _Connection = new ConnectionConfig();
            _Connection.Port = port;

            _Communication = new CommunicationHandler(_Connection);
            // The configuration's device model is registered with the new handler when one has
            // been built; callers that need a different model add it themselves.
            if (_Device != null)
            {
                _Communication.AddDevice(_Device.LTCDevice);
            }
            Connected = true;

            return true;
        }

        private void btnDoit_Click(object sender, EventArgs e)
        {
            // With no remembered configuration, the open dialog is shown. If the user cancels, or
            // the configuration does not open, nothing is downloaded.
            if (Settings.LastConfig == "")
            {
                // The form's own open handler is reused; it ignores its sender and event
                // arguments.
                tsOpenConfig_Click(EventArgs.Empty, EventArgs.Empty);
            }
            else
            {
                OpenConfiguration(Settings.LastConfig);
            }

            if (_Configuration == null) return;
            LetsDoIT();
        }

        /// <summary>
        /// Runs identification, then the parameter-set comparison, then connects; any failed step
        /// returns before the download starts.
        /// </summary>
        private async void LetsDoIT()
        {
            // Identification uses its own ModelFinder connection, separate from the handler that
            // Connect opens afterwards.
            RunFinder(Settings.LastComport);
            if (ConnectionError) return;            

            if (!CompareParameterSets()) return;

            if (!Connect(Settings.LastComport))
            {
                State = Steps.Fail;
                return;
            }

            // When the identified WhoAmI is 2 nothing further is done, so no download runs.
            if (_Finder.WhoAmI == 2)
            {                
            }
            else
            {
                await DeviceSetup();
            }
        }

        /// <summary>
        /// Wires every downloader callback to this form before starting, because the work may raise
        /// them as soon as DoWork begins.
        /// </summary>
        private async Task DeviceSetup()
        {
            _Downloader = new ConfigDownloader(_Finder.Firmware);
            _Downloader.Filename = Settings.LastConfig;
            _Downloader.Communication = _Communication;

            _Downloader.ProgressChange += new EventHandler<ConfigDownloader.ProgressChangeEventArgs>(_Downloader_ProgressChange);

            _Downloader.TaskStart += _Downloader_TaskStart;
            _Downloader.TaskFinished += _Downloader_TaskFinished;
            _Downloader.BeforeUpload += _Downloader_BeforeUpload;
            _Downloader.AfterUpload += _Downloader_AfterUpload;

            _Downloader.Onerror += _Downloader_Onerror;
            _Downloader.OnSuccess += _Downloader_OnSuccess;

            await _Downloader.DoWork();
        }

        /// <summary>
        /// Called by the downloader when the work succeeds; marks the status green.
        /// </summary>
        private bool _Downloader_OnSuccess()
        {
            State = Steps.Success;
            return true;
        }

        /// <summary>
        /// Called by the downloader on error; marks the status red.
        /// </summary>
        private bool _Downloader_Onerror()
        {
            State = Steps.Fail;
            return true;
        }

        /// <summary>
        /// Sets the final control and self-descriptor registers on the DUT after the configuration
        /// values are written, then shows the readback step.
        /// </summary>
        private bool _Downloader_AfterUpload()
        {
            _Downloader.DUT["SystemControl.RestoreSelfdescriptor"].Value = 1;

            // For firmware 40040 with three motors and build 100, when motors 1 and 2 share a
            // sense direction, motor 3 gets the opposite one: both at 1 gives motor 3 the value 0,
            // both at 0 gives it 1.
            switch (_Finder.Firmware)
            {
                case 40040:
                    if (_Finder.MaxMotorCount == 3 && _Finder.FirmwareBuild == 100)
                    {
                        if (_Downloader.DUT["MotorDrive.Motor1.InvertSenseDirection"].Value == _Downloader.DUT["MotorDrive.Motor2.InvertSenseDirection"].Value)
                        {
                            _Downloader.DUT["MotorDrive.Motor3.InvertSenseDirection"].Value = (ushort)(_Downloader.DUT["MotorDrive.Motor1.InvertSenseDirection"].Value == 1 ? 0 : 1);
                        }
                    }
                    break;
            }

            _Downloader.DUT["SystemControl.WriteEnabled"].Value = 1;

            // Vendor product data comes from the configuration's metadata, the same values shown
            // in the labels.
            _Downloader.DUT["SelfDescriptor.VendorProductID"].Value = _Downloader.Configuration.Metadata.VendorProductID;
            _Downloader.DUT["SelfDescriptor.VendorParam1"].Value = _Downloader.Configuration.Metadata.VendorParam1;
            _Downloader.DUT["SelfDescriptor.VendorParam2"].Value = _Downloader.Configuration.Metadata.VendorParam2;

            // The vendor and parameter file IDs are read from the configuration register at the
            // DUT register's own address, so the two models must share that layout.
            _Downloader.DUT["SelfDescriptor.VendorID"].Value = _Downloader.Configuration.Device[(int)_Downloader.DUT["SelfDescriptor.VendorID"].Address].Value;
            _Downloader.DUT["SelfDescriptor.ParameterFileID"].Value = _Downloader.Configuration.Device[(int)_Downloader.DUT["SelfDescriptor.ParameterFileID"].Address].Value;

            // The save step depends on device type: LMC gets Save cleared, LTC and LTCD are
            // handled by parameter set, and any other type gets no save register written here.
            switch (_Downloader.DUT.WhoAmI)
            {
                case Device.WhoAmIs.LMC:
                    _Downloader.DUT["SystemControl.Save"].Value = 0;
                    break;
                case Device.WhoAmIs.LTC:
                case Device.WhoAmIs.LTCD:
                    switch (_Downloader.DUT.ParameterSetID)
                    {
                        // With parameter set 7, Save is written 0 and then 1, in that order.
                        case 7:
                            _Downloader.DUT["SystemControl.Save"].Value = 0;
                            _Downloader.DUT["SystemControl.Save"].Value = 1;
                            break;
                        // With parameter set 11 the power index is copied from the configuration,
                        // a two-way reference value of 2 also sets the magic input for path
                        // parameter detection, and the user settings are backed up.
                        case 11:
                            _Downloader.DUT["SelfDescriptor.PowerIndex"].Value = _Downloader.Configuration.Device[(int)_Downloader.DUT["SelfDescriptor.PowerIndex"].Address].Value;
                            if (_Downloader.DUT["ReferenceModeSettings.TwoWayReference"].Value == 2) _Downloader.DUT["SystemControl.MagicInput"].Value = (ushort)Device.MagicInputs.PathParamDetect;
                            _Downloader.DUT["SystemControl.UserSettingsAction"].Value = (ushort)Device.UserSettingsActions.Backup;
                            break;
                    }
                    break;
            }

            _Downloader.DUT["SystemControl.ResetPosition"].Value = 1;

            State = Steps.Readback;

            return true;
        }

        /// <summary>
        /// Prepares the DUT before writing; each failure sets the status to Fail, shows the reason
        /// and returns false.
        /// </summary>
        private bool _Downloader_BeforeUpload()
        {
            State = Steps.Write;

            // The file is read again from disk here, so edits made since it was opened are the
            // ones downloaded.
            _Downloader.Configuration = DeviceConfiguration.Open(_Downloader.Filename);
            if (_Downloader.Configuration == null)
            {
                MessageBox.Show("Invalid configuration:\n\n" + _Downloader.Filename, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                State = Steps.Fail;
                return false;
            }

            // Compares the file's parameter set with the _Device model built when the
            // configuration was opened.
            if (_Downloader.Configuration.Device.LTCDevice.ParameterSetID != _Device.LTCDevice.ParameterSetID)
            {
                MessageBox.Show("Invalid configuration:\n\n" + _Downloader.Filename + "\n\n" + "Parameter set ID does not match. Device: V" + _Device.ParameterSetID.ToString() + "\nParamter file: V" + _Downloader.Configuration.Device.LTCDevice.ParameterSetID.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                State = Steps.Fail;
                return false;
            }

            // The DUT is modelled on the configuration's device type, not the identified one, with
            // register values restored from the file by address.
            _Downloader.DUT = new Device(_Downloader.Configuration.Device.LTCDevice.WhoAmI, _Downloader.Configuration.Device.LTCDevice.ParameterSetID);
            _Downloader.DUT.FirmwareVersion = _Finder.Firmware;

            Device.Restore restore = new Device.Restore(_Downloader.Filename);
            foreach (LTCDevice.Register reg in _Downloader.DUT.LTCDevice.Registers)
            {
                reg.Value = restore.GetValue(reg.Address);
            }

            // When the identified device type differs from the file's, a layout resource is
            // needed: for WhoAmI 3 and parameter set 11 the name is ParamSet-I3-V11-Layout.xml,
            // and its Map must equal the file's device type.
            if (_Finder.WhoAmI != (ushort)_Downloader.Configuration.Device.LTCDevice.WhoAmI)
            {
                string filename = "ParamSet-I" + _Finder.WhoAmI + "-V" + _Finder.ParameterSetID.ToString() + "-Layout.xml";
                DeviceConfiguration conf = DeviceConfiguration.OpenResource(Device.GetResourceTextFile(filename));
                if (conf == null || conf.Device.LTCDevice.Map != (ushort)_Downloader.Configuration.Device.LTCDevice.WhoAmI)
                {
                    MessageBox.Show("Invalid configuration:\n\n" + _Downloader.Filename + "\n\n" + "No layout " + filename + " maps this device onto the configuration's device type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    State = Steps.Fail;
                    return false;
                }
                // The DUT then takes its default values from that layout instead of from the file.
                _Downloader.DUT.LTCDevice.DefaultValues = conf.Device.LTCDevice.DefaultValues;
            }

            _Downloader.AttachEvent();

            // With no patch registers in the file, the device is told to load software defaults.
            if (_Downloader.Configuration.Device.PatchRegisters.Count() == 0) _Downloader.DUT["SystemControl.LoadSoftwareDefault"].Value = 1;

            return true;
        }

        /// <summary>
        /// Locks the download button and resets the progress bar for the new run.
        /// </summary>
        private bool _Downloader_TaskStart()
        {
            btnDoit.Enabled = false;
            pbUpload.Value = 0;
            pbUpload.Visible = true;
            return true;
        }

        /// <summary>
        /// Shuts the downloader down and closes the serial connection, then unlocks the button and
        /// gives it focus for the next run.
        /// </summary>
        private bool _Downloader_TaskFinished()
        {
            _Downloader.ShutDown();
            pbUpload.Visible = false;
            CloseConnection();
            btnDoit.Enabled = true;
            btnDoit.Focus();
            return true;
        }

        private void _Downloader_ProgressChange(object sender, ConfigDownloader.ProgressChangeEventArgs e)
        {
            // The event's percentage is written straight to the bar.
            pbUpload.Value = e.Percent;
        }

        /// <summary>
        /// _Device holds the configuration's parameter set and _Finder the device's; any difference
        /// is reported and stops the action.
        /// </summary>
        public bool CompareParameterSets()
        {
            if (_Device.LTCDevice.ParameterSetID != _Finder.ParameterSetID)
            {
                string msg = "Device parameter set: V" + _Finder.ParameterSetID.ToString() + "\n";
                msg += "Configuration parameter set: V" + _Device.LTCDevice.ParameterSetID.ToString() + "\n\n";
                msg += "You cannot use this config for this device!";
                MessageBox.Show(msg, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expects an open connection, as it uses _Communication without a null check; afterwards
        /// Connect must be called again.
        /// </summary>
        private void CloseConnection()
        {
            _Communication.RemoveDevice();
            _Communication.Close();
            _Communication = null;
            Connected = false;
        }

        /// <summary>
        /// Identifies the device, asks where to save, connects to a fresh model of the identified
        /// device, reads all its registers and saves them as a new configuration file.
        /// </summary>
        private void tsSaveConfig_Click(object sender, EventArgs e)
        {
            RunFinder(Settings.LastComport);
            if (ConnectionError) return;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = UserConfigDirectory;
            dialog.Title = "Save settings";
            dialog.DefaultExt = "ltc";
            dialog.Filter = "LTC Config file (.ltc)|*.ltc|LTC Config file (.xml)|*.xml";
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            State = Steps.Readback;
            Application.DoEvents();

            //-- Get data from device --//           
            _Device = new Device((int)_Finder.WhoAmI, (int)_Finder.ParameterSetID);
            if (_Device.LTCDevice == null)
            {
                State = Steps.Idle;
                MessageBox.Show("Unknown device version! Please update this software!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _Device.FirmwareVersion = _Finder.Firmware;

            if (!Connect(Settings.LastComport))
            {
                State = Steps.Fail;
                return;
            }
            _Communication.RefreshAll();

            // Blocks the UI thread for two seconds while the refreshed register values arrive,
            // before they are saved.
            System.Threading.Thread.Sleep(2000);

            DeviceConfiguration config = new DeviceConfiguration();
            config.Device = _Device;
            config.Save(dialog.FileName);

            CloseConnection();
            State = Steps.Success;
        }

        private void tsIdentify_Click(object sender, EventArgs e)
        {
            RunFinder(Settings.LastComport);
        }

        /// <summary>
        /// Identifies the device on the port and, when that succeeds, shows its details in the
        /// status bar and appends a line to the daily download log.
        /// </summary>
        private void RunFinder(string port)
        {
            ConnectionError = false;

            // A failed first attempt is repeated once with the last argument lowered from 50 to
            // 15.
            _Finder = new ModelFinder(new ConnectionConfig() { Port = port }, 1, 100, 50);
            if (_Finder.ConnectionError)
            {                
                _Finder = new ModelFinder(new ConnectionConfig() { Port = port }, 1, 100, 15);
            }

            // Without an OEM license, a device whose vendor ID is non-zero and differs from the
            // license's company identifier is refused.
            if (!LTCLicenseChecker.CheckLicense(LicenseInfoAttribute.LTCLicenseEntries.IsOEM))
            {
                if (_Finder.VendorID != ((LicenseEntity)LTCLicenseChecker.CurrentLicense).CompanyIdentifier)
                {
                    if (_Finder.VendorID != 0)
                    {
                        MessageBox.Show("No license to open this device", "License error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        LTCLicenseChecker.RunActivationForm(Path.Combine( LicenseDirectory , Settings.LicenseFile), true);
                        // Setting the backing field raises the error flag without the property's
                        // 'Communication failed!' box, so only the license message is shown.
                        _ConnectionError = true;
                        return;
                    }
                }
            }

            ConnectionError = _Finder.ConnectionError;
            if (!_Finder.ConnectionError)
            {
                // The WhoAmI value goes through its text form to a ushort so it can be cast to the
                // device type enum for its description.
                Device.WhoAmIs deviceType = (Device.WhoAmIs)ushort.Parse(_Finder.WhoAmI.ToString());
                tsDeviceInfo.Text = "Port: " + port + " Device: " + EnumDescriptionTypeConverter.GetEnumDescription(deviceType) + " / FW: " + _Finder.Firmware.ToString() + " HW: / " + _Finder.Hardware.ToString() + " / Param: V" + _Finder.ParameterSetID.ToString() + " / Serial: " + _Finder.SerialText + " / VendorProdID: " + _Finder.VendorProductID.ToString();

                if (!Directory.Exists(DownloadLogDirectory)) Directory.CreateDirectory(DownloadLogDirectory);
                // One CSV file per day, named from the current date in yyyyMMdd form; the header
                // is written only when the file is first created.
                string downloadlist = DownloadLogDirectory + "/Downloads-" + DateTime.Now.ToString("yyyyMMdd") + ".csv";
                try
                {
                    if (!File.Exists(downloadlist))
                    {
                        string header = "DateTime;Port;Firmware;Hardware;ParameterSetID;SerialNumber;DownloaderVersion\n";
                        File.WriteAllText(downloadlist, header);
                    }

                    string lastdl = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";" + port + ";" + _Finder.Firmware.ToString() + ";" + _Finder.Hardware.ToString() + ";" + _Finder.ParameterSetID.ToString() + ";" + _Finder.SerialText + ";" + AppInfo.AssemblyVersion + "\n";
                    File.AppendAllText(downloadlist, lastdl);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Identifies the device, connects, reads its error notebook table into a fresh model and
        /// shows those registers in a modal viewer.
        /// </summary>
        private void tsShowErrors_Click(object sender, EventArgs e)
        {
            RunFinder(Settings.LastComport);
            if (ConnectionError) return;

            if (!Connect(Settings.LastComport))
            {
                State = Steps.Fail;
                return;
            }

            DeviceConfiguration config = new DeviceConfiguration();
            Device dev = new Device((int)_Finder.WhoAmI, (int)_Finder.ParameterSetID);
            if (dev.LTCDevice == null)
            {
                CloseConnection();
                State = Steps.Idle;
                MessageBox.Show("Unknown device version! Please update this software!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _Communication.AddDevice(dev.LTCDevice);
            _Communication.ReadTable(dev.LTCDevice, "ErrorNotebook");

            // Blocks the UI thread for two seconds while the read table arrives, before the viewer
            // is filled.
            System.Threading.Thread.Sleep(2000);

            _ShowErrors = new DescriptorViewer();
            _ShowErrors.StartPosition = FormStartPosition.CenterScreen;
            _ShowErrors.Text = "Error notebook";
            _ShowErrors.Registers = dev.GetRegisters("ErrorNotebook");
            _ShowErrors.ShowDialog();

            // Runs only after the modal viewer is closed.
            CloseConnection();
        }

        /// <summary>
        /// Same sequence as the error notebook view, but reads the self-descriptor table and waits
        /// one second after pumping the message queue.
        /// </summary>
        private void tsSelfdescriptor_Click(object sender, EventArgs e)
        {
            RunFinder(Settings.LastComport);
            if (ConnectionError) return;

            if (!Connect(Settings.LastComport))
            {
                State = Steps.Fail;
                return;
            }

            DeviceConfiguration config = new DeviceConfiguration();
            Device dev = new Device((int)_Finder.WhoAmI, (int)_Finder.ParameterSetID);
            if (dev.LTCDevice == null)
            {
                CloseConnection();
                State = Steps.Idle;
                MessageBox.Show("Unknown device version! Please update this software!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _Communication.AddDevice(dev.LTCDevice);
            _Communication.ReadTable(dev.LTCDevice, "SelfDescriptor");

            Application.DoEvents();
            System.Threading.Thread.Sleep(1000);

            _SelfDescriptor = new DescriptorViewer();
            _SelfDescriptor.Text = "Self descriptor";
            _SelfDescriptor.Registers = dev.GetRegisters("SelfDescriptor");
            _SelfDescriptor.StartPosition = FormStartPosition.CenterScreen;
            _SelfDescriptor.ShowDialog();

            CloseConnection();
        }

        /// <summary>
        /// Detaches the configuration's device from any open handler before the window closes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RemoveDevice();
        }

        /// <summary>
        /// Runs before MainForm_Shown; OEM info, when present, extends the title and replaces the
        /// logo, which a license logo may replace again.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            OEMInfoHandler.Init("oeminfo.xml");
            if(OEMInfoHandler.HasOEMInfo)
            {
                Title = AssemblyTitle + " - " + OEMInfoHandler.Info.Title;
                appLogo.Image = OEMInfoHandler.Info.LogoImage;
            }
        }

        private void assiciateToltcFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Registers the running executable as the opener of .ltc files; HandleArgs then
            // receives the double-clicked file as its single argument.
            FileAssociation.Associate(@".ltc", "LTCDownloader", "LTC Controller Configuration file", Application.ExecutablePath, Application.ExecutablePath);
            MessageBox.Show("LTC Downloader associated for .ltc files.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void removeFileAssociationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileAssociation.RemoveAssociation(@".ltc", "LTCDownloader");
        }
        
        /// <summary>
        /// Shows product name, version and the license loaded by CheckLicense in a modal box.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            AboutBoxForm box = new AboutBoxForm();
            box.Product = AppInfo.AssemblyProduct;
            box.AppVersion = AppInfo.AssemblyVersion;
            box.License = LTCLicenseChecker.CurrentLicense;
            box.ShowDialog();
        }

        private void openAppFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileAssociation.Open(Path.GetDirectoryName(Application.ExecutablePath));
        }

        private void openAppDataDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the per-user data folder, which holds licenses, user configurations and the
            // download logs.
            FileAssociation.Open(AppDataDir);
        }
    }
}
