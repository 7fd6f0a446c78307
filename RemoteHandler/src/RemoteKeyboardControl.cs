/*
 * A WinForms control for one remote device, driven over a queued TCP connection from the base
 * class. Connect builds the device model, the 3-second timeout timer and all event wiring, so it
 * must run before anything that touches _Device or the timer. Mouse presses on the tagged buttons,
 * and the public Keypress/Keyrelease calls, raise the key events, whose handlers write keyboard
 * registers and set PollData. Each register write is echoed to the device as a text command.
 * Register changes coming back are marshalled to the UI thread with BeginInvoke to update the
 * height, memory buttons, run indicator, serial and error labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class RemoteKeyboardControl : RemoteControlBase
    {
        /// <summary>
        /// Created in Connect with a 3000 ms interval; any position update restarts it, so it fires
        /// only after 3 s without a new height.
        /// </summary>
        private System.Timers.Timer _TimeOutTimer;

        public delegate void KeyEventDelegate(Device.Buttons button);
        public virtual event KeyEventDelegate KeyPressEvent;
        public virtual event KeyEventDelegate KeyReleaseEvent;
        
        private bool _Started = false;
        private int _Height = 0;
        /// <summary>
        /// Set-only; updates the height label, re-highlights the matching memory button and
        /// restarts the timeout, so the timer and device must already exist.
        /// </summary>
        public int DisplayNumber
        {
            set
            {
                _Height = value;
                txtHeight.Text = value.ToString();
                PosButton();
                StartTimeoutTimer();
            }
        }

        private ControlConfigHandler.ControlConfig _Config;
        /// <summary>
        /// Setting this refreshes the name and address labels at once, and Connect later reads
        /// IPAddress and Port from it.
        /// </summary>
        public ControlConfigHandler.ControlConfig Config 
        {
            get { return _Config; }
            set
            {
                _Config = value;
                RefreshConfig();
            }
        }

        private List<ControlConfigHandler.GroupDescriptor> _Groups;
        /// <summary>
        /// Not used by this control itself; it is handed on to the setup dialog.
        /// </summary>
        public List<ControlConfigHandler.GroupDescriptor> Groups
        {
            get { return _Groups; }
            set { _Groups = value; }
        }

        /// <summary>
        /// The setter only recolours the round status light: green when connected, orange-red
        /// otherwise.
        /// </summary>
        public bool Connected
        {
            get
            {
                return true;
            }
            set
            {
                pbConnection.BackColor = value ? Color.ForestGreen : Color.OrangeRed;
            }
        }

        private bool _IsAdmin;
        /// <summary>
        /// Shows or hides the setup button together with the height and serial labels.
        /// </summary>
        public bool IsAdmin
        {
            get { return _IsAdmin; }
            set
            {
                _IsAdmin = value;
                btnSetup.Visible = _IsAdmin;
                txtHeight.Visible = value;
                lblSerial.Visible = value;
            }
        }

        public RemoteKeyboardControl()
        {
            InitializeComponent();
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddEllipse(0, 0, pbConnection.Width, pbConnection.Height);
            // Clips the status picture box to an ellipse of its own size so it shows as a round
            // light.
            pbConnection.Region = new Region(gp);
        }

        /// <summary>
        /// The serial label starts out as the IP address and is replaced with serial@address once
        /// the serial register arrives.
        /// </summary>
        void RefreshConfig()
        {
            lblControlName.Text = _Config.ControlName;
            lblSerial.Text = _Config.IPAddress;
        }

        public void Connect()
        {
            _TimeOutTimer = new System.Timers.Timer();
            _TimeOutTimer.Interval = 3000;
            _TimeOutTimer.Elapsed += _TimeOutTimer_Elapsed;
            // Each RegisterSetted subscription below makes every register write go out over the
            // connection as its text command.
            _Device = new Device(Device.WhoAmIs.LTC, 11);
            _Device.RegisterChanged += _Device_RegisterChanged;
            _Device.Registers.ForEach(r =>
                {
                    r.RegisterSetted += R_RegisterSetted;
                });
            _Device.CustomTriggerEvent += _Device_CustomTriggerEvent;
            // The control subscribes to its own key events here, so presses from the mouse and
            // from Keypress/Keyrelease go through the same handlers.
            KeyPressEvent += RemoteKeyboardControl_KeyPressEvent;
            KeyReleaseEvent += RemoteKeyboardControl_KeyReleaseEvent;
            Connect(_Config.IPAddress, _Config.Port);
        }

        /// <summary>
        /// Acts as a safety release: if no position arrived for 3 s while in position mode, it
        /// behaves as if Stop was released, clearing the press and returning polling to idle. It
        /// runs on a timer thread because no synchronizing object is set.
        /// </summary>
        private void _TimeOutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.StopTimeoutTimer();
            if (_Device["SystemControl.SystemMode"].Value == (ushort)Device.SystemModes.PositionMode) Keyrelease(Device.Buttons.Stop);
        }

        private void StartTimeoutTimer()
        {
            // Stopping before starting restarts the full 3000 ms interval, instead of leaving it
            // running on from an earlier start.
            _TimeOutTimer.Stop();
            _TimeOutTimer.Start();
        }

        private void StopTimeoutTimer()
        {
            _TimeOutTimer.Stop();
        }

        public void DeviceSet(string register, ushort value)
        {
            // Writes made before Connect are silently dropped.
            if (_Device == null) return;
            _Device[register].Value = value;
        }

        void _Device_CustomTriggerEvent(Device device, int description)
        {
            switch (description)
            {
                // Trigger 0 sends the same command used on connect and by Read, and then asks for
                // all configuration and control tables.
                case 0:
                    SendWriteData("#GT=10000");
                    ReadBack();
                    break;
            }
        }

        void ReadBack()
        {
            // One read command goes out per register range of type Configuration or Control; other
            // range types are skipped.
            _Device.RegisterRange.Where(r => r.Type == LTCDevice.RegisterRange.RangeTypes.Configuration || r.Type == LTCDevice.RegisterRange.RangeTypes.Control).ToList().ForEach(t =>
                {
                    SendReadData(t.GetTableCommand);
                });
        }
        void R_RegisterSetted(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            SendWriteData(e.TextCommand);
            switch (e.Name)
            {
                case "UserSettings.UserPosition0":
                    // The memory button captions are updated through BeginInvoke because this
                    // event may come from a non-UI thread; positions 0 to 3 map to buttons 1 to 4.
                    this.BeginInvoke(new Action(() =>
                    {
                        btnM1.Text = e.ValueString;
                    }));
                    break;
                case "UserSettings.UserPosition1":
                    this.BeginInvoke(new Action(() =>
                    {
                        btnM2.Text = e.ValueString;
                    }));
                    break;
                case "UserSettings.UserPosition2":
                    this.BeginInvoke(new Action(() =>
                    {
                        btnM3.Text = e.ValueString;
                    }));
                    break;
                case "UserSettings.UserPosition3":
                    this.BeginInvoke(new Action(() =>
                    {
                        btnM4.Text = e.ValueString;
                    }));
                    break;
            }
        }

        /// <summary>
        /// Only Stop, Up and Down respond to release. A favourite release does nothing, so a
        /// favourite move keeps polling until the device reports that the move or logic state is
        /// finished.
        /// </summary>
        void RemoteKeyboardControl_KeyReleaseEvent(Device.Buttons button)
        {
            switch (button)
            {
                case Device.Buttons.Stop:
                case Device.Buttons.Up:
                case Device.Buttons.Down:
                    // Clearing the queue first keeps pending key commands from being sent after
                    // the release; the mute and press-event writes then go out in order.
                    _Connection.ClearQueue();
                    _Device["KeyboardSettings.KeyboardMute"].Value = 0;
                    _Device["Keyboard.PressEvent"].Value = 0;
                    PollData = "#CMD idle";
                    this.StopTimeoutTimer();
                    // With Lock on, the keyboard is muted again after release, since the mute was
                    // cleared just before.
                    if(chkLock.Checked)
                    {
                        _Device["KeyboardSettings.KeyboardMute"].Value = 1;
                        break;
                    }

                    break;
            }
        }

        void RemoteKeyboardControl_KeyPressEvent(Device.Buttons button)
        {
            _Connection.ClearQueue();
            // Mute is written as 1 and then 0, so both commands are sent and the keyboard ends up
            // unmuted for this press.
            _Device["KeyboardSettings.KeyboardMute"].Value = 1;
            _Device["KeyboardSettings.KeyboardMute"].Value = 0;

            // Stop presses get no timeout, since there is no motion to guard.
            if (button != Device.Buttons.Stop)
                StartTimeoutTimer();

            switch (button)
            {
                case Device.Buttons.Up:
                    _Device["Keyboard.PressEvent"].Value = (ushort)Device.Buttons.Up;
                    // PollData holds the command repeated while the key is held. For clicks, the
                    // number matches the button's Tag, e.g. Up has Tag 5, so it sends "#R2002=5".
                    PollData = "#R2002=5";
                    break;
                case Device.Buttons.Down:
                    _Device["Keyboard.PressEvent"].Value = (ushort)Device.Buttons.Down;
                    PollData = "#R2002=6";
                    break;
                case Device.Buttons.Favorite1:
                case Device.Buttons.Favorite2:
                case Device.Buttons.Favorite3:
                case Device.Buttons.Favorite4:
                    _Device["Keyboard.PressEvent"].Value = (ushort)button;
                    PollData = "#R2002=" + ((int)button).ToString();
                    break;
            }
            // When locked, the keyboard is muted again once the press command is queued.
            if (chkLock.Checked)
            {
                _Device["KeyboardSettings.KeyboardMute"].Value = 1;
            }

        }

        protected override void DeviceConnectedEvent(TCPQueueConnection dev)
        {
            this.Connected = true;
            // These start-up commands are queued before polling is set to idle; the base handler
            // runs last.
            SendWriteData("#GR=2000");
            SendWriteData("#GT=26000");
            SendWriteData("#GT=100");
            SendWriteData("#GT=10000");
            PollData = "#CMD idle";
            base.DeviceConnectedEvent(dev);
        }

        protected override void DeviceDisconnectedEvent(TCPQueueConnection dev)
        {
            this.Connected = false;
        }

        public void Read()
        {
            SendWriteData("#GT=10000");
        }

        void ClearButtons()
        {
            btnM1.BackColor = SystemColors.Control;
            btnM2.BackColor = SystemColors.Control;
            btnM3.BackColor = SystemColors.Control;
            btnM4.BackColor = SystemColors.Control;
        }

        void PosButton()
        {
            ClearButtons();

            // The first memory position within ±5 of the height wins. Example: height 720 with
            // UserPosition1 = 718 gives the range 713..723, so button 2 turns green unless
            // UserPosition0 also matches.
            if (_Height >= _Device["UserSettings.UserPosition0"].Value - 5 && _Height <= _Device["UserSettings.UserPosition0"].Value + 5)
                btnM1.BackColor = Color.Green;
            else if (_Height >= _Device["UserSettings.UserPosition1"].Value - 5 && _Height <= _Device["UserSettings.UserPosition1"].Value + 5)
                btnM2.BackColor = Color.Green;
            else if (_Height >= _Device["UserSettings.UserPosition2"].Value - 5 && _Height <= _Device["UserSettings.UserPosition2"].Value + 5)
                btnM3.BackColor = Color.Green;
            else if (_Height >= _Device["UserSettings.UserPosition3"].Value - 5 && _Height <= _Device["UserSettings.UserPosition3"].Value + 5)
                btnM4.BackColor = Color.Green;
        }

        void _Device_RegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            // BeginInvoke needs a window handle, so changes that arrive before the control is
            // created are ignored.
            if (this.IsHandleCreated == false) return;
            Console.WriteLine(e);
            switch (e.Name)
            {
                case "GUISupport.LogicState":
                    if (e.Value == 0)
                    {
                        this.StopTimeoutTimer();
                        PollData = "#CMD idle";
                        this.BeginInvoke(new Action(() =>
                        {
                            pbRun.Visible = false;
                        }));
                    }
                    break;
                case "MoveDescriptor.MoveProgress":
                    // Progress 1 means a move has started: the memory highlight is cleared and the
                    // run light is shown. Progress 0 ends the move by sending "#R2002=0", stopping
                    // the timeout and polling idle.
                    if(e.Value == 1)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            this.ClearButtons();
                            pbRun.Visible = true;
                        }));
                    }
                    else if (e.Value == 0)
                    {
                        this.StopTimeoutTimer();
                        SendWriteData("#R2002=0");
                        PollData = "#CMD idle";
                        this.BeginInvoke(new Action(() =>
                        {
                            pbRun.Visible = false;
                        }));
                    }
                    break;
                case "Keyboard.PositionInfo":
                case "GUISupport.TablePosition":
                    this.BeginInvoke(new Action(() =>
                    {
                        // Both position registers set DisplayNumber on the UI thread, which also
                        // restarts the timeout timer.
                        DisplayNumber = e.Value;
                    }));
                    break;
                case "SelfDescriptor.SerialNumberLow":
                    this.BeginInvoke(new Action(() =>
                    {
                        lblSerial.Text = _Device.SerialText + "@" + _Config.IPAddress;
                    }));
                    _Started = true;
                    break;
                case "SystemStatus.ErrorType":
                case "GUISupport.LastError":
                    this.BeginInvoke(new Action(() =>
                    {
                        // Both error registers share the one label, which stays hidden while the
                        // value is 0.
                        lblError.Text = Device.GetNiceValue(_Device[e.Name]);
                        lblError.Visible = e.Value != 0;
                    }));
                    break;
            }
        }
        /// <summary>
        /// These let code outside the control press or release a key exactly as a mouse click
        /// would.
        /// </summary>
        public void Keypress(Device.Buttons button)
        {
            if (KeyPressEvent != null)
                KeyPressEvent(button);
        }
        public void Keyrelease(Device.Buttons button)
        {
            if (KeyReleaseEvent != null)
                KeyReleaseEvent(button);
        }

        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            // The button's Tag holds the enum number: "0" for Stop, "1" to "4" for the memory
            // buttons, "5" for Up and "6" for Down.
            Device.Buttons button = (Device.Buttons)int.Parse((sender as Button).Tag.ToString());

            if (KeyPressEvent != null)
                KeyPressEvent(button);
        }

        private void btn_MouseUp(object sender, MouseEventArgs e)
        {
            Device.Buttons button = (Device.Buttons)int.Parse((sender as Button).Tag.ToString());

            if (KeyReleaseEvent != null)
                KeyReleaseEvent(button);
        }

        /// <summary>
        /// Bound to both the height and name labels, so clicking either one sends the same request
        /// as Read.
        /// </summary>
        private void TxtHeight_Click(object sender, EventArgs e)
        {
            SendWriteData("#GT=10000");
        }

        private void BtnSetup_Click(object sender, EventArgs e)
        {
            ControlConfigurationForm frm = new ControlConfigurationForm();
            frm.Config = _Config;
            frm.Groups = this.Groups;
            frm.RemoteDevice = _Device;
            // Only an OK result refreshes the labels; the dialog gets the same config, groups and
            // device objects.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshConfig();
            }
        }

        public bool KeyboardMute
        {
            get { return chkLock.Checked; }
            set
            {
                // When CheckedChanged calls this, the value is unchanged, so setting Checked here
                // does not raise the event again.
                chkLock.Checked = value;

                _Device["KeyboardSettings.KeyboardMute"].Value = (ushort)(chkLock.Checked ? 1 : 0);

                // Changing the lock also cancels any held key and returns polling to idle.
                _Device["Keyboard.PressEvent"].Value = 0;
                PollData = "#CMD idle";

                if (chkLock.Checked)
                {
                    chkLock.BackColor = Color.OrangeRed;
                    chkLock.ForeColor = Color.White;
                }
                else
                {
                    chkLock.BackColor = SystemColors.Control;
                    chkLock.ForeColor = SystemColors.ControlText;
                }
            }
        }
        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            this.KeyboardMute = chkLock.Checked;
        }

        private void lblSerial_DoubleClick(object sender, EventArgs e)
        {
            // Each double-click opens a new log window; closing it clears the _Log reference.
            _Log = new TextLogForm();
            _Log.FormClosed += _Log_FormClosed;
            _Log.Show();
        }

        void _Log_FormClosed(object sender, FormClosedEventArgs e)
        {
            _Log = null;
        }
    }
}
