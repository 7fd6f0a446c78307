/*
 * Connects the main form to a device over a serial port or through a cloud relay, then keeps its
 * controls in step with the device's registers. Connect checks the port and probes the device with
 * RunFinder. It loads the matching layout if no configuration is open, or checks the open one with
 * CompareParameterSets, and then wraps the link in a CommunicationHandler. RemoveDevice undoes
 * this by closing config windows and detaching the handler and device. The register handlers react
 * to register names and post control updates with BeginInvoke. The LMC handler reads only the
 * registers of the motor that LMCMotor selects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
namespace ServiceApplication
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Tears down the loaded configuration and device, leaving the form unconnected. An early
        /// return when no device is loaded means _Finder and _Communication are left as they are in
        /// that case.
        /// </summary>
        private void RemoveDevice()
        {
            if (_Device == null) return;

            if (_Configuration != null)
            {
                // Each configuration form's Guid is matched against the Tag of the open MDI
                // children; only the first child with that Tag is closed.
                _Configuration.Forms.ForEach((f) =>
                {
                    foreach (var c in this.MdiChildren)
                    {
                        var form = c as Form;
                        if (form.Tag != null && form.Tag.ToString() == f.Guid)
                        {
                            // The FormClosing handler is unhooked first so that table_FormClosing
                            // does not run for closes made by this teardown.
                            form.FormClosing -= table_FormClosing;
                            form.Close();
                            break;
                        }
                    }
                });
            }
            this.Poll = false;
            if (_Finder != null)
            {
                _Finder = null;
            }
            // Communication is disabled before the device is detached and its channel cleared, and
            // RemoveDevice on the handler runs after that.
            if (_Communication != null)
                _Communication.Enabled = false;
            if (_Device != null)
            {
                _Device.RegisterChanged -= _Device_RegisterChanged;
                _Device.Channel = null;
                _Device = null;
            }
            if (_Communication != null)
                _Communication.RemoveDevice();
            _Communication = null;
            this.Connected = false;
            this._Configuration = null;
            this.DeviceAdded = false;
            this.Text = TITLE;
        }

        /// <summary>
        /// Opens a connection on the given serial port and baud rate, or through the cloud when
        /// port is "cloud". An invalid serial port only shows a message. A cancelled cloud dialog
        /// returns with nothing changed.
        /// </summary>
        private void Connect(string port, int baud)
        {

            if (port == "cloud")
            {
                // The selector dialog is filled while it is open: the cloud interface's OnOpen and
                // the form's refresh both query online devices, and DataReceived adds each reply
                // to the list.
                _CloudInterfacesForm = new RemoteHandler.CloudInterfaceSelectorForm();
                _CloudInterfacesForm.OnRefresh += _CloudInterfacesForm_OnRefresh;
                _CloudConnect = new CloudCommunication.CloudCommunicationInterface(Settings.CloudServerWebSocket, Settings.CloudKey);
                _CloudConnect.OnOpen += _CloudConnect_OnOpen;
                _CloudConnect.DataReceived += _CloudConnect_DataReceived;
                _CloudConnect.Connect();
                // ShowDialog blocks until the user picks or cancels. Either way the query
                // connection is closed, and on OK the chosen ID and key are stored in static
                // ConnectionConfig fields for the data connection built below.
                if (_CloudInterfacesForm.ShowDialog() == DialogResult.OK)
                {
                    _CloudConnect.Close();
                    RemoteHandler.ConnectionConfig.CloudID = _CloudInterfacesForm.CloudInterfaceID;
                    RemoteHandler.ConnectionConfig.CloudKey = Settings.CloudKey;
                }
                else {
                    _CloudConnect.Close();
                    return;
                }
                

            }

            // Serial ports are checked against SerialPort.GetPortNames; the cloud path skips both
            // checks and always reaches the connect branch.
            if (port!="cloud" && SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show("No port to connect to!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (port!="cloud" && !SerialPort.GetPortNames().Contains(port))
            {
                MessageBox.Show("Port " + port + " doesn't exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // An existing connection is closed and its three event handlers are removed before
                // the fields are cleared, so the old handler cannot raise events into this form.
                if (Connected)
                {
                    this._Communication.Close();
                    this._Communication.CommunicationStateChange -= this._Communication_OnError;
                    this._Communication.Channel.QueueSizeChanged -= this.Channel_QueueSizeChanged;
                    this._Communication.Channel.MessageReceivedEvent -= Channel_MessageReceivedEvent;

                    this._Communication = null;
                    this._Connection = null;
                    this.Connected = false;
                }
                // Error state and the error counter start fresh for every attempt; RunFinder may
                // set ConnectionError again.
                ConnectionError = false;
                _ComErrorCount = 0;
                if (port != "cloud")
                {
                    this.RunFinder(port, baud);
                    // A probe error only stops the connect when no configuration is open. With a
                    // configuration open, the code skips the checks and still builds the
                    // connection.
                    if (ConnectionError && !DeviceAdded) return;
                    if (!ConnectionError)
                    {
                        if (DeviceAdded)
                        {
                            // With a configuration already open, a mismatch found by
                            // CompareParameterSets aborts the connect after its message is shown.
                            if (!CompareParameterSets()) return;
                        }
                        else
                        {
                            this.RemoveDevice();
                            int psid = _Finder.ParameterSetID;
                            // A parameter set ID of 0 aborts the connect, so no layout file is
                            // written.
                            if (psid == 0) return;
                            // The layout name is built from the probed WhoAmI and parameter set,
                            // e.g. WhoAmI 1 and ID 5 give "ParamSet-I1-V5-Layout.xml". The
                            // embedded resource is copied to the config directory and opened from
                            // there.
                            var paramsetfilename = "ParamSet-I" + _Finder.WhoAmI + "-V" + psid + "-Layout.xml";
                            File.WriteAllText(this.ConfigDirectory + paramsetfilename, RemoteHandler.Device.GetResourceTextFile(paramsetfilename));
                            this.OpenConfiguration(ConfigDirectory + paramsetfilename, true);
                        }

                    }

                    _Connection = new RemoteHandler.ConnectionConfig();
                    _Connection.BaudRate = baud;
                    _Connection.Port = port;
                }
                else {
                    // On the cloud path the parameter set comes from the selector dialog and
                    // WhoAmI is fixed at 0, e.g. ID 7 gives "ParamSet-I0-V7-Layout.xml".
                    RemoveDevice();
                    int psid = this._CloudInterfacesForm.ParamsetID;
                    var paramsetfilename = "ParamSet-I0-V" + psid + "-Layout.xml";
                    File.WriteAllText(this.ConfigDirectory + paramsetfilename, RemoteHandler.Device.GetResourceTextFile(paramsetfilename));
                    this.OpenConfiguration(ConfigDirectory + paramsetfilename, true);

                    this._Connection = new RemoteHandler.ConnectionConfig();
                    _Connection.CloudAddress = Settings.CloudServerWebDataSocket;
                    _Connection.CloudConnect =true;
                    
                    
                    
                }

                
                // Handler events are hooked on every path, but the form is marked connected and
                // the port saved only when a device is loaded.
                _Communication = new RemoteHandler.CommunicationHandler(_Connection);
                _Communication.CommunicationStateChange += this._Communication_OnError;
                _Communication.Channel.QueueSizeChanged += this.Channel_QueueSizeChanged;
                _Communication.Channel.MessageReceivedEvent += Channel_MessageReceivedEvent;
                if (_Device != null)
                {
                    this.Connected = true;
                    _Device.Channel = _Communication;
                    tsConnectLastport.Text = "Connect to "+port;
                    // The port and baud are saved so tsConnectLastport can reconnect with them
                    // later.
                    Settings.LastComport = port;
                    Settings.LastBaudRate = _Connection.BaudRate;
                    Settings.Save();
                    // The slave address entered on the form is copied to the device before the
                    // tables are refreshed.
                    _Device.LTCDevice.SlaveID = this.SlaveAddress;
                    RefreshTables();

                    if (Properties.Settings.Default.AutoStartPoll)
                    {
                        tsStartPoll.Checked = true;
                        // Polling is started by setting the check state and calling the menu click
                        // handler directly, as a user click would.
                        tsStartPoll_Click(null, null);

                    }
                }
            }
        }

        /// <summary>
        /// Decodes message type 3 for the log window: two big-endian 16-bit port values and two
        /// role bytes, where 0 means Master. For example, payload bytes 0x01, 0x2C give port 1 the
        /// value 300. Other message types write an empty string to the log. Nothing is decoded when
        /// no log window is open.
        /// </summary>
        void Channel_MessageReceivedEvent(RemoteHandler.MessageDescriptor data)
        {
            var output = "";
            if (_LogWindow != null)
            {
                switch (data.Message.MessageType)
                {
                    case 3:
                        var port1Value = (UInt16)((data.Message.Payload[0] << 8) + data.Message.Payload[1]);
                        var port2Value = (UInt16)((data.Message.Payload[2] << 8) + data.Message.Payload[3]);
                        var port1Role = data.Message.Payload[4] == 0 ? "Master" : "Slave";
                        var port2Role = data.Message.Payload[5] == 0 ? "Master" : "Slave";
                        output = "Port1: " + port1Role + "/" + port1Value + " Port2: " + port2Role + "/" + port2Value;
                        break;
                    default:
                        break;

                }
                _LogWindow.AddText(output);
            }
        }

        void _CloudConnect_OnOpen(object sender, EventArgs e)
        {
            this._CloudConnect.QueryOnlineDevices();
        }
        void _CloudInterfacesForm_OnRefresh(object sender, EventArgs e)
        {
            this._CloudInterfacesForm.ClearList();
            this._CloudConnect.QueryOnlineDevices();
        }

        /// <summary>
        /// Replies arrive off the dialog's thread, so each interface is added through Invoke, one
        /// blocking call per item.
        /// </summary>
        void _CloudConnect_DataReceived(object sender, CloudCommunication.CloudCommunicationInterface.DataReceivedEventArgs e)
        {
            foreach(var item in e.Data.DataList){
                this.Invoke(new Action(()=>this._CloudInterfacesForm.AddCloudInterface(item)));
            }
        }

        /// <summary>
        /// Returns false and shows why when the probed device does not fit the open configuration.
        /// A parameter set mismatch is refused only when the probed WhoAmI is 0. A probed WhoAmI of
        /// 2 is refused unless the configuration's WhoAmI is also 2. Any other pairing returns
        /// true, even if the parameter sets differ.
        /// </summary>
        public bool CompareParameterSets()
        {
            if (_Device.LTCDevice.ParameterSetID != _Finder.ParameterSetID && _Finder.WhoAmI == 0)
            {
                string msg = "Device parameter set: V" + _Finder.ParameterSetID + "\n";
                msg += "Configuration parameter set: V" + _Device.LTCDevice.ParameterSetID + "\n\n";
                msg += "You cannot use this config for this device!";
                MessageBox.Show(msg, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (_Finder.WhoAmI == 2 && _Device.LTCDevice.WhoAmI != 2)
            {
                string msg = "Device is a HUB. SN: #" + _Finder.SerialText + "\n";
                msg += "Invalid configuration for this device!\n\n";
                
                MessageBox.Show(msg, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
           
           return true;
        }

        /// <summary>
        /// Probes the port with a ModelFinder and copies its error flag to ConnectionError. The
        /// finder stays in _Finder for Connect, which reads WhoAmI, ParameterSetID and SerialText
        /// from it.
        /// </summary>
        private void RunFinder(string port, int baud)
        {
            _Finder = new RemoteHandler.ModelFinder(new RemoteHandler.ConnectionConfig() { Port = port, BaudRate = baud }, this.SlaveAddress, 100, 15);
            // The license check runs only when _Jesus is false.
            if (!_Jesus)
            {
                if (!RemoteHandler.LTCLicenseChecker.CheckLicense(QLicense.LicenseInfoAttribute.LTCLicenseEntries.ServiceApplication))
                {
                    // Without a valid license, a device is refused only when its vendor ID is
                    // non-zero and differs from the licensed company identifier. A vendor ID of 0
                    // is always let through.
                    if (_Finder.VendorID != RemoteHandler.LTCLicenseChecker.CurrentLicense.CompanyIdentifier && _Finder.VendorID != 0)
                    {
                        MessageBox.Show("No license to open this device", "License error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RemoteHandler.LTCLicenseChecker.RunActivationForm(LicenseFile, false);
                        // The backing field is set directly and the method returns before the
                        // finder's own error is copied, so Connect sees an error.
                        this._ConnectionError = true;
                        return;
                    }
                }
            }
            ConnectionError = _Finder.ConnectionError;
        }

     

        /// <summary>
        /// Updates the queue label with read and write queue sizes and the error count. It does
        /// nothing while a download is in progress. BeginInvoke posts the change to the UI thread
        /// without blocking the caller.
        /// </summary>
        private void Channel_QueueSizeChanged(int readqsize, int writeqsize)
        {
            if (_Downloader == null || !_Downloader.InProgress)
                this.BeginInvoke(new Action(() => this.QueueCount = "Queue: R: " + readqsize + " W: " + writeqsize + " Error: " + _ComErrorCount));

        }

        private void tsConnectLastport_Click(object sender, EventArgs e)
        {
            this.Connect(Properties.Settings.Default.LastComport, Properties.Settings.Default.LastBaudRate);
        }

        /// <summary>
        /// Closes any open tool forms and the link and clears the connection flags. RemoveDevice is
        /// not called, so _Device and the configuration stay loaded.
        /// </summary>
        private void tsCloseConnection_Click(object sender, EventArgs e)
        {
            if (_WizardForm != null) _WizardForm.Close();
            if (_HubLTTestForm != null) _HubLTTestForm.Close();
            if (_LMCV4WizardForm != null) _LMCV4WizardForm.Close();
            if (_LMCWizardForm != null) _LMCWizardForm.Close();
            if (_CheckListForm != null) _CheckListForm.Close();
            if (_DataDumpForm != null) _DataDumpForm.Close();
            if (_STProgrammer != null) _STProgrammer.Close();
            _Communication?.Close();
            ConnectionError = false;
            Connected = false;
            this.Poll = false;
        }

        /// <summary>
        /// Reports communication state changes. true counts one more error, shown in the queue
        /// label. false clears all channel queues and refreshes all values. The ConnectionError
        /// flag is left alone during a download, but counting and recovery still happen.
        /// </summary>
        private void _Communication_OnError(bool error)
        {
            if (_Downloader == null || !_Downloader.InProgress)
            {
                this.BeginInvoke(new Action(() => ConnectionError = error));
            }
            if (error)
            {
                _ComErrorCount++;

            }
            else
            {
                _Communication.Channel.ClearAllQueue();
                _Communication.RefreshAll();
            }


        }

        /// <summary>
        /// Maps changed LTC registers to the test panel controls, posting each update to the UI
        /// thread.
        /// </summary>
        private void LTCRegisterChanged(RemoteHandler.LTCDevice.Register.RegisterChangedEventArgs e)
        {
            switch (e.Name)
            {
                case "NormalModeSettings.SpeedTarget":
                    this.BeginInvoke(new Action(() =>
                    {
                        // The trackbar range is set to twice the speed target, e.g. a target of
                        // 500 allows up to 1000; the numeric box gets the same limit.
                        tbSpeed.Maximum = (int)(e.Value * 2);
                        nudLTCSpeed.Maximum = tbSpeed.Maximum;
                    }));

                    break;
                case "HardwareStatus.ActualPower":
                    this.BeginInvoke(new Action(() =>
                    {
                        lblLTCPower.Text = _Device[e.Name].Value + " W";
                    }));
                    break;
                case "MotorDescriptor.Motor1.ActualSpeed":
                    this.BeginInvoke(new Action(() =>
                    {
                        lblSpeed.Text = _Device.RawSpeed2Real(_Device[e.Name].Value, 1).ToString("N1") + " mm/s";
                    }));
                    break;
                case "TestSettings.SpeedReference":
                    this.BeginInvoke(new Action(() =>
                    {
                        // Values above the trackbar maximum are skipped, because assigning a
                        // TrackBar Value over its Maximum throws ArgumentOutOfRangeException.
                        if (e.Value > tbSpeed.Maximum) return;
                        tbSpeed.Value = (int)e.Value;
                        nudLTCSpeed.Value = (Decimal)e.Value;
                    }));
                    break;
                case "TestSettings.Motor1.Current":
                    this.BeginInvoke(new Action(() =>
                    {
                        if (e.Value > tbCurrent.Maximum) return;
                        tbCurrent.Value = (int)e.Value;
                        nudLTCCurrent.Value = (Decimal)e.Value;
                    }));
                    break;
                case "TestSettings.Motor1.PWM":
                    this.BeginInvoke(new Action(() =>
                    {
                        if (e.Value > tbPWM.Maximum) return;
                        tbPWM.Value = (int)e.Value;
                        nudLTCPWM.Value = (Decimal)e.Value;
                    }));
                    break;
                case "SystemControl.SystemMode":
                    // The register value is turned into its text and parsed as UInt16 before the
                    // cast to the mode enum. The radio button whose Tag holds that mode is then
                    // checked.
                    var mode = (RemoteHandler.Device.SystemModes)UInt16.Parse(_Device[e.Name].Value.ToString());
                    this.BeginInvoke(new Action(() => lblStatus.Text = RemoteHandler.EnumDescriptionTypeConverter.GetEnumDescription(mode)));
                    foreach (var item in sysModePanel.Controls)
                    {
                        var rb = item as RadioButton;
                        var m = (RemoteHandler.Device.SystemModes)rb.Tag;
                        if (m == mode)
                        {
                            this.BeginInvoke(new Action(() => rb.Checked = true));

                            break;
                        }
                    }
                    break;
                case "SystemStatus.LogicState":
                    var state = (RemoteHandler.Device.LogicStates)UInt16.Parse(_Device[e.Name].Value.ToString());
                    this.BeginInvoke(new Action(() => lblLogicState.Text = RemoteHandler.EnumDescriptionTypeConverter.GetEnumDescription(state)));
                    break;
                case "SystemStatus.ErrorType":
                    var errortype = (RemoteHandler.Device.ErrorTypes)UInt16.Parse(_Device[e.Name].Value.ToString());
                    this.BeginInvoke(new Action(() => lblErrorType.Text = RemoteHandler.Device.GetNiceValue(_Device[e.Name])));
                    break;
                case "TestSettings.PeriphTestMode":
                    // Selects the radio button in phTestPanel whose Tag holds the same peripheral
                    // test as the register.
                    var phtestmode = (RemoteHandler.Device.PeripherialTests)UInt16.Parse(_Device[e.Name].Value.ToString());
                    foreach (var item in this.phTestPanel.Controls)
                    {
                        var rb = item as RadioButton;
                        var m = (RemoteHandler.Device.PeripherialTests)rb.Tag;
                        if (m == phtestmode)
                        {
                            this.BeginInvoke(new Action(() => rb.Checked = true));

                            break;
                        }
                    }
                    break;
                case "Keyboard.PositionInfo":
                    this.BeginInvoke(new Action(() => lblPosition.Text = _Device[e.Name].Value.ToString()));
                    break;
            }
        }
        /// <summary>
        /// Updates hub controls. CurrentConfigIndex checks the radio button whose Tag parses to the
        /// same UInt16, e.g. index 2 selects the button tagged "2".
        /// </summary>
        private void HUBRegisterChanged(RemoteHandler.LTCDevice.Register.RegisterChangedEventArgs e)
        {
            switch (e.Name)
            {
                case "Keyboard.PositionInfo":
                    this.BeginInvoke(new Action(() => lblHubPosition.Text = e.Value.ToString()));
                    break;
                case "SystemControl.CurrentConfigIndex":
                    UInt16 index = UInt16.Parse(_Device[e.Name].Value.ToString());
                    foreach (var item in this.panelHubConfigIndex.Controls)
                    {
                        var rb = item as RadioButton;
                        var idx = UInt16.Parse(rb.Tag.ToString());
                        if (index == idx)
                        {
                            this.BeginInvoke(new Action(() => rb.Checked = true));

                            break;
                        }
                    }
                    break;


            }
        }
        /// <summary>
        /// Rebuilds the device groups and shows the channel 2 to 4 buttons only for groups that
        /// have items. GroupItems indexes 1 to 3 map to channels 2 to 4, and channel 1 is not
        /// changed here.
        /// </summary>
        private void UpdateGRPButtons()
        {
            _Device.UpdateGroups();
            this.btnChannel2.Visible = _Device.GroupItems[1].Count > 0;
            this.btnChannel3.Visible = _Device.GroupItems[2].Count > 0;
            this.btnChannel4.Visible = _Device.GroupItems[3].Count > 0;
        }
        /// <summary>
        /// Each case lists the registers of all four motors, but only the ones for the selected
        /// motor LMCMotor change the panel. For example, with LMCMotor 3 only names containing M3
        /// or G3 are used.
        /// </summary>
        private void LMCRegisterChanged(RemoteHandler.LTCDevice.Register.RegisterChangedEventArgs e)
        {
            switch (e.Name)
            {
                case "MotorSpecification.M1.GroupID":
                case "MotorSpecification.M2.GroupID":
                case "MotorSpecification.M3.GroupID":
                case "MotorSpecification.M4.GroupID":
                    UpdateGRPButtons();
                    break;
                case "GroupDescriptor.G1.ScaledPosition":
                case "GroupDescriptor.G1.ScaledSpeed":
                case "GroupDescriptor.G2.ScaledPosition":
                case "GroupDescriptor.G2.ScaledSpeed":
                case "GroupDescriptor.G3.ScaledPosition":
                case "GroupDescriptor.G3.ScaledSpeed":
                case "GroupDescriptor.G4.ScaledPosition":
                case "GroupDescriptor.G4.ScaledSpeed":
                    if ("GroupDescriptor.G" + LMCMotor + ".ScaledPosition" == e.Name
                        || "GroupDescriptor.G" + LMCMotor + ".ScaledSpeed" == e.Name)
                    {
                        // The label shows the group's scaled position and scaled speed as
                        // "position / speed", read from the device whichever of the two changed.
                        lblCurrentLMCPosition.Text =
                        _Device["GroupDescriptor.G" + LMCMotor + ".ScaledPosition"].Value
                        + " / " +
                        _Device["GroupDescriptor.G" + LMCMotor + ".ScaledSpeed"].Value
                        ;
                    }
                    break;
                case "MotorDescriptor.M1.PositionLow":
                case "MotorDescriptor.M1.PositionHigh":
                case "MotorDescriptor.M2.PositionLow":
                case "MotorDescriptor.M2.PositionHigh":
                case "MotorDescriptor.M3.PositionLow":
                case "MotorDescriptor.M3.PositionHigh":
                case "MotorDescriptor.M4.PositionLow":
                case "MotorDescriptor.M4.PositionHigh":
                case "MotorDescriptor.M1.ScaledPosition":
                case "MotorDescriptor.M2.ScaledPosition":
                case "MotorDescriptor.M3.ScaledPosition":
                case "MotorDescriptor.M4.ScaledPosition":
                    if (
                         "MotorDescriptor.M" + LMCMotor + ".PositionLow" == e.Name
                         || "MotorDescriptor.M" + LMCMotor + ".PositionHigh" == e.Name
                         || "MotorDescriptor.M" + LMCMotor + ".ScaledPosition" == e.Name

                        )
                    {
                        // Any position register of the selected motor refreshes the label with
                        // that motor's scaled position and scaled speed.
                        lblCurrentLMCPosition.Text =
                        _Device["MotorDescriptor.M" + LMCMotor + ".ScaledPosition"].Value
                        + " / " +
                        _Device["MotorDescriptor.M" + LMCMotor + ".ScaledSpeed"].Value;

                    }
                    break;
                case "MotorSpecification.M1.MechanicalHighLimitPosition":
                case "MotorSpecification.M2.MechanicalHighLimitPosition":
                case "MotorSpecification.M3.MechanicalHighLimitPosition":
                case "MotorSpecification.M4.MechanicalHighLimitPosition":
                    if ("MotorSpecification.M" + LMCMotor + ".MechanicalHighLimitPosition" == e.Name)
                    {
                        // The target position trackbar's range follows the selected motor's
                        // mechanical high limit.
                        tbLMCTargetPos.Maximum = (Int32)e.Value;
                    }
                    break;
                case "TestSettings.M1.Direction":
                case "TestSettings.M2.Direction":
                case "TestSettings.M3.Direction":
                case "TestSettings.M4.Direction":
                    if ("TestSettings.M" + LMCMotor + ".Direction" == e.Name)
                    {
                        // A direction value of 1 selects Up; any other value selects Down.
                        if (e.Value == 1)
                            this.rbLMCUp.Checked = true;
                        else
                            this.rbLMCDown.Checked = true;

                    }
                    break;
                case "TestSettings.M1.PWM":
                case "TestSettings.M2.PWM":
                case "TestSettings.M3.PWM":
                case "TestSettings.M4.PWM":
                    if ("TestSettings.M" + LMCMotor + ".PWM" == e.Name)
                    {
                        // The value label is always updated, but the trackbar only when the value
                        // fits its Maximum, which would otherwise throw.
                        lblPWMValue.Text = e.Value.ToString();
                        if (e.Value <= tbLMCPWM.Maximum) tbLMCPWM.Value = (int)e.Value;
                    }

                    break;
                case "TestSettings.M1.Current":
                case "TestSettings.M2.Current":
                case "TestSettings.M3.Current":
                case "TestSettings.M4.Current":
                    if ("TestSettings.M" + LMCMotor + ".Current" == e.Name)
                    {
                        lblCurrentValue.Text = e.Value.ToString();
                        if (e.Value <= tbLMCCurrent.Maximum) tbLMCCurrent.Value = (int)e.Value;
                    }
                    break;

                case "TestSettings.M1.SpeedReference":
                case "TestSettings.M2.SpeedReference":
                case "TestSettings.M3.SpeedReference":
                case "TestSettings.M4.SpeedReference":
                    if ("TestSettings.M" + LMCMotor + ".SpeedReference" == e.Name)
                    {
                        lblSpeedValue.Text = e.Value.ToString();
                        if (e.Value <= tbLMCSpeed.Maximum) tbLMCSpeed.Value = (int)e.Value;
                    }

                    break;
                case "MoveStatus.M1.ChannelState":
                case "MoveStatus.M2.ChannelState":
                case "MoveStatus.M3.ChannelState":
                case "MoveStatus.M4.ChannelState":
                    if ("MoveStatus.M" + LMCMotor + ".ChannelState" == e.Name)
                    {
                        // Only a channel state of 2 sets the error panel to red; other states
                        // leave its colour as it is.
                        if (e.Value == 2)
                        {
                            panelLMCError.BackColor = System.Drawing.Color.Red;

                        }
                    }
                    break;
                case "MoveStatus.M1.ChannelMode":
                case "MoveStatus.M2.ChannelMode":
                case "MoveStatus.M3.ChannelMode":
                case "MoveStatus.M4.ChannelMode":
                    if ("MoveStatus.M" + LMCMotor + ".ChannelMode" == e.Name)
                    {
                        // Shows the selected motor's channel mode in the status label and checks
                        // the radio button in lmcsysModePanel whose Tag holds that mode.
                        var mode = (RemoteHandler.Device.LMCSystemModes)UInt16.Parse(_Device[e.Name].Value.ToString());
                        this.BeginInvoke(new Action(() => lblStatus.Text = RemoteHandler.EnumDescriptionTypeConverter.GetEnumDescription(mode)));
                        foreach (var item in lmcsysModePanel.Controls)
                        {
                            var rb = item as RadioButton;
                            var m = (RemoteHandler.Device.LMCSystemModes)rb.Tag;
                            if (m == mode)
                            {
                                rb.Checked = true;
                                break;
                            }
                        }
                    }

                    break;
            }
        }
        /// <summary>
        /// Handles registers shared by all device types. It keeps the configuration metadata, info
        /// display, write and PS toggles and the selected LMC motor in step with the device.
        /// </summary>
        private void CommonRegisterChanged(RemoteHandler.LTCDevice.Register.RegisterChangedEventArgs e)
        {
            switch (e.Name)
            {
                case "SelfDescriptor.VendorProductID":
                    _Configuration.Metadata.VendorProductID = e.Value;
                    break;
                case "SelfDescriptor.VendorParam1":
                    _Configuration.Metadata.VendorParam1 = e.Value;
                    break;
                case "SelfDescriptor.VendorParam2":
                    _Configuration.Metadata.VendorParam2 = e.Value;
                    break;
                case "SelfDescriptor.ParameterSetID":
                    // With NotifyParamChange off, the method returns before UpdateInfo, so the
                    // info display is not refreshed for this register.
                    if (!Properties.Settings.Default.NotifyParamChange) return;
                    if (_Device.LTCDevice.ParameterSetID != e.Value)
                        MessageBox.Show("Device parameterset changed! Please close the config and connect again!", "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UpdateInfo();
                    break;
                case "SelfDescriptor.FirmwareVersion":
                case "SelfDescriptor.HardwareVersion":
                case "SelfDescriptor.SerialNumberHigh":
                case "SelfDescriptor.SerialNumberMid":
                case "SelfDescriptor.SerialNumberLow":
                case "SelfDescriptor.WhoAmI":
                    {
                        UpdateInfo();
                        break;
                    }
                case "SystemControl.WriteEnabled":
                    this.BeginInvoke(new Action(() =>
                                {
                                    // A value of 1 checks the toggle and colours it orange; any
                                    // other value unchecks it and restores the button face colour.
                                    tsWriteEnable.Checked = (_Device[e.Name].Value == 1);
                                    tsWriteEnable.BackColor = tsWriteEnable.Checked ? System.Drawing.Color.Orange : System.Drawing.SystemColors.ButtonFace;
                                }));
                    break;
                case "SystemControl.EnablePS":
                    this.BeginInvoke(new Action(() =>
                    {
                        chkTogglePS.Checked = (_Device[e.Name].Value == 1);
                        chkTogglePS.BackColor = chkTogglePS.Checked ? System.Drawing.Color.Orange : System.Drawing.SystemColors.ButtonFace;
                    }));
                    break;
                case "SystemControl.MotorID":
                    // The register counts motors from 0, while LMCMotor counts from 1 to match
                    // register names, e.g. MotorID 0 selects the "M1" registers.
                    LMCMotor = e.Value + 1;
                    break;
            }
        }

    }
}
