/*
 * Drives a Windows Forms tool that flashes a controller through an external ST-Link command-line
 * program and then checks the result over a serial port. Loading a firmware file, by dialog or
 * drag and drop, reads a 32-byte descriptor from the image into the display properties, and
 * pressing Start with a port chosen sets the first step. A 500 ms timer then advances the
 * STLinkStep state machine one step per tick: read the controller, run the programmer, write the
 * saved values back if the parameter set changed, and read again to compare. The three ModelFinder
 * fields hold these readings and are shared between steps, so each step relies on the one before
 * it having filled its finder.
 */
using IntelHexParser;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class STLinkProgrammer : Form
    {
        /// <summary>
        /// Steps of the programming sequence, advanced by StateMachine on each timer tick; Ready
        /// returns to Idle, while Error has no case in StateMachine and stays until Start is
        /// pressed again.
        /// </summary>
        public enum STLinkSteps
        {
            Idle,
            ReadSelfDescriptor,
            Programming,            // STLink loading
            WriteSelfDescriptor,    // Test: Write back to controller
            WaitWrite,              // Wait until queue is written
            ReadBackSelfDescriptor, // ...and read
            Ready,
            Error
        };

        /// <summary>
        /// Backing field of STLinkStep; StateMachine switches on it directly, and the Ready step
        /// writes it directly so the label keeps showing Ready after returning to Idle.
        /// </summary>
        private STLinkSteps _STLinkStep = STLinkSteps.Idle;
        /// <summary>
        /// Ticks left for the write queue to drain in WaitWrite; set to 2 when a write-back starts,
        /// about one second at the 500 ms interval.
        /// </summary>
        private int _WaitTimer = 0;
        /// <summary>
        /// Serial port name chosen in the combo box; empty until a port is picked, which
        /// btnProgram_Click checks before starting.
        /// </summary>
        private string _Port = "";

        /// <summary>
        /// Setting the step also updates the status label. Error only recolours it, so the text set
        /// through Message just before stays visible; Idle, WriteSelfDescriptor and the checking
        /// steps change only the text and keep the previous colours.
        /// </summary>
        private STLinkSteps STLinkStep
        {
            get { return _STLinkStep; }

            set
            {
                _STLinkStep = value;

                switch (value)
                {
                    case STLinkSteps.Idle:
                        {
                            lblState.Text = "Idle";
                            break;
                        }
                    // Reading and Programming reset the colours, clearing the red or green left
                    // from an earlier run.
                    case STLinkSteps.ReadSelfDescriptor:
                        {
                            lblState.Text = "Reading controller...";
                            lblState.BackColor = SystemColors.Control;
                            lblState.ForeColor = SystemColors.ControlText;
                            break;
                        }
                    case STLinkSteps.Programming:
                        {
                            lblState.Text = "Programming....";
                            lblState.BackColor = SystemColors.Control;
                            lblState.ForeColor = SystemColors.ControlText;
                            break;
                        }
                    case STLinkSteps.WriteSelfDescriptor:
                        {
                            lblState.Text = "Write back data";
                            break;
                        }
                    case STLinkSteps.WaitWrite:
                    case STLinkSteps.ReadBackSelfDescriptor:
                        {
                            lblState.Text = "Checking data integrity...";
                            break;
                        }
                    case STLinkSteps.Error:
                        {
                            lblState.BackColor = Color.Red;
                            lblState.ForeColor = Color.White;
                            break;
                        }
                    case STLinkSteps.Ready:
                        {
                            lblState.Text = "Ready";
                            lblState.BackColor = Color.Green;
                            lblState.ForeColor = Color.White;
                            break;
                        }
                }
            }
        }

        private string _STLinkPath = "";
        private string _FWFile = "";
        private int _Version = 0;
        private int _PCBVersion = 0;
        private int _Paramset = 0;
        private int _MotorType = 0;
        private int _BuildNumber = 0;
        private bool _Optosense = false;
        private bool _Gyrosense = false;
        private bool _Bluetooth = false;
        private bool _Wifi = false;
        private bool _MotorTest = false;

        /// <summary>
        /// Write-only shortcut to the status label text; callers set it before switching to Error
        /// so the reason is shown in red.
        /// </summary>
        private string Message
        {
            set { lblState.Text = value; }
        }

        public string STLinkPath
        {
            set
            {
                _STLinkPath = value;
            }

            get
            {
                return _STLinkPath;
            }
        }

        /// <summary>
        /// An empty path shows the placeholder text; LoadFirmware sets this last, only after the
        /// descriptor passed its checks.
        /// </summary>
        public string Firmwarefile
        {
            set { _FWFile = value; 
                    if (_FWFile != "")
                        lblFirmware.Text = value; 
                    else
                        lblFirmware.Text = "No firmware selected";    }
            get { return _FWFile; }
        }

        /// <summary>
        /// A value of 0 is shown as a dash; PCBVersion, Paramset, MotorType and BuildNumber follow
        /// the same rule.
        /// </summary>
        public int Version
        {
            set
            {
                _Version = value;
                if (_Version != 0)
                    lblVersion.Text = value.ToString();
                else
                {
                    lblVersion.Text = "-";
                }
            }
            get
            {
                return _Version;
            }
        }

       /// <summary>
       /// Compared with the controller's hardware version before programming unless Force update is
       /// checked.
       /// </summary>
       public int PCBVersion
        {
            set
            {
                _PCBVersion = value;
                if (_PCBVersion != 0)
                    lblPCB.Text = value.ToString();
                else
                {
                    lblPCB.Text = "-";
                }
            }
            get
            {
                return _PCBVersion;
            }
        }

        /// <summary>
        /// When the controller's parameter set ID differs from this value, RunSTLink adds -ME to
        /// the programmer arguments.
        /// </summary>
        public int Paramset
        {
            set
            {
                _Paramset = value;
                if (_Paramset != 0)
                    lblParamset.Text = value.ToString();
                else
                {
                    lblParamset.Text = "-";
                }
            }
            get
            {
                return _Paramset;
            }
        }

        public int MotorType
        {
            set
            {
                _MotorType = value;
                if (_MotorType != 0)
                    lblMotorType.Text = value.ToString();
                else
                {
                    lblMotorType.Text = "-";
                }
            }
            get
            {
                return _MotorType;
            }
        }

        public int BuildNumber
        {
            set
            {
                _BuildNumber = value;
                if (_BuildNumber != 0)
                    lblBuildNumber.Text = value.ToString();
                else
                {
                    lblBuildNumber.Text = "-";
                }
            }
            get
            {
                return _BuildNumber;
            }
        }

        /// <summary>
        /// Each flag setter stores the value and shows it through Compiled.
        /// </summary>
        public bool Optosense
        {
            set  { _Optosense = value; Compiled(lblOpto, value); }
            get {return _Optosense; }
        }

        public bool Gyrosense
        {
            set { _Gyrosense = value; Compiled(lblGyro, value); }
            get { return _Gyrosense; }
        }

        public bool Bluetooth
        {
            set { _Bluetooth = value; Compiled(lblBluetooth, value); }
            get { return _Bluetooth; }
        }

        public bool Wifi
        {
            set { _Wifi = value; Compiled(lblWifi, value); }
            get { return _Wifi; }
        }

        public bool MotorTest
        {
            set { _MotorTest = value; Compiled(lblMotorTest, value); }
            get { return _MotorTest; }
        }


        /// <summary>
        /// Serial connection used only for the write-back; created in SetupDevice and closed once
        /// its write queue is empty.
        /// </summary>
        CommunicationHandler _Communication;
        /// <summary>
        /// A Windows Forms timer, so StateMachine runs on the UI thread between other form events.
        /// </summary>
        private System.Windows.Forms.Timer _StateTimer; 
        /// <summary>
        /// Controller readings: _ReadFinder before programming, _WriteFinder right after it,
        /// _CheckFinder after any write-back; each is replaced by a new ModelFinder on every run.
        /// </summary>
        private ModelFinder _CheckFinder;
        private ModelFinder _WriteFinder;
        private ModelFinder _ReadFinder;
        Device _Device;

        /// <summary>
        /// Flag values as used by the Win32 SetWindowPos call; DrawFrame and FrameChanged share
        /// 0x0020, and DoNotChangeOwnerZOrder and DoNotReposition share 0x0200, so each pair are
        /// aliases.
        /// </summary>
        [Flags]
        private enum SetWindowPosFlags : uint
        {
            SynchronousWindowPosition = 0x4000,
            DeferErase = 0x2000,
            DrawFrame = 0x0020,
            FrameChanged = 0x0020,
            HideWindow = 0x0080,
            DoNotActivate = 0x0010,
            DoNotCopyBits = 0x0100,
            IgnoreMove = 0x0002,
            DoNotChangeOwnerZOrder = 0x0200,
            DoNotRedraw = 0x0008,
            DoNotReposition = 0x0200,
            DoNotSendChangingEvent = 0x0400,
            IgnoreResize = 0x0001,
            IgnoreZOrder = 0x0004,
            ShowWindow = 0x0040,
        }

        /// <summary>
        /// Init needs the designer controls, so it runs after InitializeComponent; the timer ticks
        /// at once, but in Idle a tick does nothing.
        /// </summary>
        public STLinkProgrammer()
        {
            InitializeComponent();
 

            Init();
        }

        /// <summary>
        /// Called from the Load handler so a file dropped onto the form is loaded like one picked
        /// with Select firmware.
        /// </summary>
        private void InitDragDrop()
        {
            this.AllowDrop = true;
            this.DragEnter += new DragEventHandler(Form_DragEnter);
            this.DragDrop += new DragEventHandler(Form_DragDrop);
        }

        private void Form_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; anything else keeps the default effect and is
            // refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            
        }

        private void Form_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first of several dropped files is loaded.
            if (files.Length >= 1)
            {
                LoadFirmware(files[0]);
            }
        }

        /// <summary>
        /// Builds a new Font from the label's current one with only the style changed, so family
        /// and size stay the same.
        /// </summary>
        private void Compiled(Label label, bool compiled)
        {
            if (compiled)
            {
                label.Text = "Compiled";
                label.Font = new Font(label.Font, FontStyle.Bold);
            }
            else
            {
                label.Text = "Not compiled";
                label.Font = new Font(label.Font, FontStyle.Regular);
            }
        }

        private void Init()
        {
            // Each step takes one tick, so with a write-back the Ready label appears after at
            // least five ticks, about two and a half seconds, plus the time spent inside each
            // step.
            _StateTimer = new System.Windows.Forms.Timer();
            _StateTimer.Interval = 500;     // Default
            _StateTimer.Tick += new EventHandler(_StateTimer_Tick);
            _StateTimer.Start();
        }

        private void _StateTimer_Tick(object sender, EventArgs e)
        {
            StateMachine();
        }

        /// <summary>
        /// Stops the timer for the whole step because steps can block for seconds or show a modal
        /// MessageBox, whose message loop would otherwise let further ticks re-enter this method;
        /// restarting at the end runs the next step one interval later.
        /// </summary>
        private void StateMachine()
        {
            _StateTimer.Stop();
            switch (_STLinkStep)
            {
                case STLinkSteps.Idle:
                    {
                        break;
                    }

                case STLinkSteps.ReadSelfDescriptor:
                    {
                        // Read data from controller
                        ReadSelfDescriptor();
                        // Programming is set first so that, unless a check below switches to
                        // Error, the next tick programs the controller.
                        STLinkStep = STLinkSteps.Programming;
                        // Force update skips only the PCB comparison; a connection error still
                        // ends the run.
                        if (chkForce.Checked == false)
                        {
                            if (_ReadFinder.HardwareVersion != PCBVersion)
                            {
                                string msg = "PCB version match error:\n\n" + "PCB: " + _ReadFinder.HardwareVersion.ToString() + "\nFirmware: " + PCBVersion.ToString();
                                this.Message = "PCB version match error";
                                STLinkStep = STLinkSteps.Error;
                                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }
                        if (_ReadFinder.ConnectionError == true)
                        {
                            this.Message = "Connection error";
                            STLinkStep = STLinkSteps.Error;
                        }
                        break;
                    }

                case STLinkSteps.Programming:
                    {
                        // Program controller
                        RunSTLink();
                        // RunSTLink sets Error on every failure, so the step is still Programming
                        // only when the tool exited with code 0.
                        if (STLinkStep == STLinkSteps.Programming)      // Loaded?
                        {   // Test it with restore the selfdescriptor parameters and check them
                            STLinkStep = STLinkSteps.WriteSelfDescriptor;
                        }
                        break;
                    }

                case STLinkSteps.WriteSelfDescriptor:
                    {
                        // Write back data to controller
                        ReadSelfDescriptor4Write();
                        // The earlier values are written back only when the parameter set ID read
                        // after programming differs from the one read before; otherwise the
                        // verification read follows directly.
                        if (_WriteFinder.ParameterSetID != _ReadFinder.ParameterSetID)
                        {
                            SetupDevice();
                            // SetupDevice sets Error when the post-programming read reported a
                            // connection error.
                            if (STLinkStep == STLinkSteps.Error)
                                break;
                            STLinkStep = STLinkSteps.WaitWrite;
                            _WaitTimer = 2;
                        }
                        else
                        {
                            STLinkStep = STLinkSteps.ReadBackSelfDescriptor;
                        }
                        break;
                    }

                case STLinkSteps.WaitWrite:
                    {
                        // Each tick with items still queued uses up one wait tick; starting from
                        // 2, the second such tick reports a write error.
                        if (_Communication.Channel.WriteQCount != 0) 
                        {
                            _WaitTimer--;
                            if (_WaitTimer <= 0)
                            {
                                this.Message = "Write error";
                                STLinkStep = STLinkSteps.Error;
                            }
                        }
                        else
                        {
                            // The connection is closed before ReadBackSelfDescriptor opens its own
                            // reading on the same port.
                            _Communication.Close();
                            STLinkStep = STLinkSteps.ReadBackSelfDescriptor;
                        }
                        break;
                    }

                case STLinkSteps.ReadBackSelfDescriptor:
                    {
                        // Read back self descriptor data for verification
                        ReadSelfDescriptor4Check();
                        // Compares the pre-programming reading with the final one, so a run passes
                        // only if the controller ends up matching what was read before
                        // programming.
                        if (_ReadFinder.Equals(_CheckFinder) == false)
                        {
                            this.Message = "Data integrity error... " + _ReadFinder.ErrorMessage;
                            STLinkStep = STLinkSteps.Error;
                        }
                        else 
                            STLinkStep = STLinkSteps.Ready;
                        break;
                    }

                // Writes the field, not the property, so the step returns to Idle without touching
                // the green Ready label.
                case STLinkSteps.Ready:
                    {
                        // Load completed successfully
                        _STLinkStep = STLinkSteps.Idle;
                        break;
                    }
            }
            _StateTimer.Start();
        }

        /// <summary>
        /// Runs the external programmer synchronously and leaves STLinkStep at Programming on
        /// success, or sets Error with a message on any failure.
        /// </summary>
        private void RunSTLink()
        {
            // Timeout of 30 s, checked in 100 ms polls: 30000 / 100 gives 300 polls before the
            // process is killed.
            int maxduration = 30 * 1000;

            int retryCounter = 0;

            // Each pass runs the tool once and retryCounter counts failed passes, so if Yes is
            // answered twice the tool runs at most three times, and a third failure ends with
            // Programming failed without asking.
            while(true)
            {
                if (File.Exists(Firmwarefile) == false)
                {
                    this.Message = "Firmware does not exists!";
                    STLinkStep = STLinkSteps.Error;
                    break;
                }

                string arguments = "";
                if (_ReadFinder.ParameterSetID != Paramset)
                    arguments = "-ME";

                // Example: with a different parameter set this gives -ME -P "path" -HardRst;
                // without it the leading space is removed by Trim. The quotes keep a path with
                // spaces as one argument.
                arguments = arguments +  " -P  \""+ Firmwarefile +  "\"" + " -HardRst";
                string cmdarg = String.Join(" ", arguments).Trim();

                var info = new ProcessStartInfo(_STLinkPath, cmdarg);
                info.CreateNoWindow = false;
                // UseShellExecute is true, so the tool opens in its own maximised window and its
                // output is not captured; only the exit code is checked.
                info.UseShellExecute = true;
                info.WindowStyle = ProcessWindowStyle.Maximized;

                var process = new Process();
                process.StartInfo = info;
                process.Start();
                int loaderTimer = 0;
                while (!process.HasExited)
                {
                    Thread.Sleep(100);
                    loaderTimer++;
                    if (loaderTimer >= (int)((double)maxduration / 100.0))
                    {
                        process.Kill();
                        this.Message = "Timeout error!";
                        STLinkStep = STLinkSteps.Error;
                        return;
                    }
                }

                if (process.ExitCode != 0)
                {
                    if (retryCounter < 2)
                    {
                        if (MessageBox.Show("Unable to program! Try it again?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            STLinkStep = STLinkSteps.Programming;
                        }
                        else
                        {
                            this.Message = "Aborted!";
                            // Brings the form back to the front after the programmer window.
                            this.Focus();
                            process.Close();
                            STLinkStep = STLinkSteps.Error;
                            break;
                        }
                    }
                    else
                    {
                        STLinkStep = STLinkSteps.Error;
                        this.Message = "Programming failed!";
                        this.Focus();
                        process.Close();
                        break;
                    }
                }
                else
                {
                    this.Focus();
                    process.Close();
                    break;
                }

                process.Close();
                retryCounter++;
            }
        }

        /// <summary>
        /// Requires a selected port; the firmware file is checked later by RunSTLink. Restarting
        /// the timer makes the first step run one full interval after the click.
        /// </summary>
        private void btnProgram_Click(object sender, EventArgs e)
        {
            if (_Port != "")
            {
                _StateTimer.Stop();
                STLinkStep = STLinkSteps.ReadSelfDescriptor;
                _StateTimer.Start();
            }
            else
                MessageBox.Show("Select port!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
        }

        /// <summary>
        /// Reads the controller over the selected port; the serial text is shown only if the
        /// connection worked, and the reading stays in _ReadFinder for the later steps and the
        /// final comparison.
        /// </summary>
        private void ReadSelfDescriptor()
        {
            _ReadFinder = new ModelFinder(new ConnectionConfig { Port = _Port }, 1, 100, 15);
            if (_ReadFinder.ConnectionError == false)
            {
                lblControllerInfo.Text = _ReadFinder.SerialText;
            }
        }

        /// <summary>
        /// Same read as ReadSelfDescriptor, kept as the post-programming reading whose WhoAmI and
        /// parameter set ID configure the Device.
        /// </summary>
        private void ReadSelfDescriptor4Write()
        {
            _WriteFinder = new ModelFinder(new ConnectionConfig { Port = _Port }, 1, 100, 15);
        }

        private void ReadSelfDescriptor4Check()
        {
            _CheckFinder = new ModelFinder(new ConnectionConfig { Port = _Port }, 1, 100, 15);
        }

        private void STLinkProgrammer_Load(object sender, EventArgs e)
        {

            // Ports are listed only here at load, so ones added later are not listed until the
            // form is opened again. A name without digits sorts as 0 because of the "0" prefix.
            string[] allPorts = SerialPort.GetPortNames();
            // Sorts by port number so COM10 follows COM9 instead of COM1. The number is taken from
            // the digits of any port name (COM10, /dev/ttyUSB10).
            var ports = allPorts.OrderBy(port => Convert.ToInt32("0" + new string(port.Where(char.IsDigit).ToArray()))).ToArray();

            cmdSelectPort.Items.Clear();
            foreach (var port in ports)
            {
                cmdSelectPort.Items.Add(port);
            }

            InitDragDrop();


        }

        private void cmdSelectPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box is a drop-down list, so only listed port names can be chosen.
            _Port = cmdSelectPort.SelectedItem.ToString();
        }

        /// <summary>
        /// Writes the values read before programming back to the controller through a Device built
        /// from the post-programming reading; both control values are set before the copy.
        /// </summary>
        private void SetupDevice()
        {
            if (_WriteFinder.ConnectionError == true)
            {
                STLinkStep = STLinkSteps.Error;
                return;
            }

            _Communication = new CommunicationHandler(new ConnectionConfig { Port = _Port });

            _Device = new Device((int)_WriteFinder.WhoAmI, (int)_WriteFinder.ParameterSetID);
            _Device.Channel = _Communication;

            // Unlock writing
            _Device["SystemControl.WriteEnabled"].Value = 1;
            _Device["SystemControl.ResetSerialNumber"].Value = 1;

            // Values are copied by position from index 100: Values[0] goes to entry 100, Values[5]
            // to entry 105.
            for (ushort i = 0; i < _ReadFinder.Values.Length; i++)
            {
                _Device[100 + i].Value = _ReadFinder.Values[i];
            }

            // WaitWrite then watches the channel's write queue until it is empty.
            _Device.SaveSettings();

        }

        /// <summary>
        /// Parses the firmware, finds the descriptor at the [LTCFW marker and fills the display
        /// properties; a file without the marker or with an unknown hardware type is refused and
        /// leaves the previous selection and labels unchanged.
        /// </summary>
        private void LoadFirmware(string filename)
        {
            byte[] bytes;

            // Any name not ending in .bin is parsed as Intel HEX text; the dialog offers only
            // .hex, so .bin files arrive by drag and drop.
            if (filename.EndsWith(".bin") == false)
            {
                Serializer hexConverter = new Serializer();
                bytes = hexConverter.Deserialize(File.ReadAllText(filename));
            }
            else
            {
                bytes = File.ReadAllBytes(filename);
            }
            
            int markerIndex = Helpers.Search(bytes, Encoding.ASCII.GetBytes("[LTCFW"));
            if (markerIndex < 0)
            {
                MessageBox.Show("This file is not LTC firmware", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The descriptor is the 32 bytes starting at the marker itself, so offset 0 is the '['
            // of the marker.
            byte[] SelfDescriptor = new byte[32];
            Array.Copy(bytes, markerIndex, SelfDescriptor, 0, 32);

            byte hwType = SelfDescriptor[6];
            // Only hardware types 0 and 4 are accepted.
            if (hwType != 0 && hwType != 4)
            {
                MessageBox.Show("This file is not LTC firmware", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Two-byte fields are big-endian: bytes 0x01 and 0x2C give 256 + 44 = 300.
            Version = (SelfDescriptor[7] << 8) + SelfDescriptor[8];
            PCBVersion = (SelfDescriptor[9] << 8) + SelfDescriptor[10];
            Paramset = (int)SelfDescriptor[11];
            MotorType = (int)SelfDescriptor[15];
            // Feature flags are ASCII characters and count as true only for '1'.
            Optosense = SelfDescriptor[17] == '1';
            Gyrosense = SelfDescriptor[19] == '1';
            Bluetooth = SelfDescriptor[21] == '1';
            Wifi = SelfDescriptor[23] == '1';
            MotorTest = SelfDescriptor[25] == '1';

            BuildNumber = (SelfDescriptor[26] << 8) + SelfDescriptor[27];

            // Set last, so the firmware label changes only for an accepted file.
            Firmwarefile = filename;
        }

        private void btnSelectFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Open LTC firmware";
            fd.RestoreDirectory = true;
            fd.DefaultExt = "ltcfw";
            fd.Filter = "LTC Firmware file (.hex)|*.hex";
            fd.FilterIndex = 0;
            // Cancelling the dialog keeps the current firmware.
            if (fd.ShowDialog() != DialogResult.OK) return;

            LoadFirmware(fd.FileName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }
    }
}
