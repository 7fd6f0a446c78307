/*
 * Drives a step-by-step setup wizard for a motor controller, reading and writing device registers
 * through `_Device` as the user moves between steps. Loading the form builds numeric fields from
 * every register that names a wizard tab, and binds the PID sliders to their registers.
 * `UpdateControls` then copies register values into all controls. The control event handlers write
 * edits back, mostly through group registers for the current motor, followed by
 * `ApplySpecification`. `WizardHandler` and the Previous button move `CurrentStep` along a fixed
 * path of steps. The path skips either the sensorless step or the distance and reference steps,
 * depending on whether Hall sensors are used; the direction test and the transmission-ratio
 * measurement carry state between steps in `_Moving`, `_StartPosition` and the saved inversion
 * values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace RemoteHandler
{
    public partial class LMCV4WizardForm : Form
    {
        private void WizardForm_Load(object sender, EventArgs e)
        {
            // The current motor is one more than the value of the `SystemControl.MotorID`
            // register, so a register value of 0 selects motor 1.
            CurrentMotor = (ushort)(_Device["SystemControl.MotorID"].Value + 1);

            // The two-second timer sets `_EnableMoveALittlebit` again after a test move has
            // started, so the move button is dead for that time after each press.
            _MaskTimer = new Timer { Interval = 2000 };
            _MaskTimer.Tick += _MaskTimer_Tick;
            // This dictionary holds the next vertical position for each wizard tab. The first
            // field on a tab gets y = 0, and each later field on that tab is placed `Spacing`
            // pixels further down, so the third `SimpleMode` field lands at y = 46.
            Dictionary<string, int> offsets = new Dictionary<string, int>();
            _TablefieldsControl = new List<NumericUpDownField>();
            // Only registers with a non-empty `WizardTab` get a field, and sorting on
            // `WizardItemOrder` fixes their order from top to bottom within each tab.
            _Tablefields = (from r in _Device.LTCDevice.Registers
                            where r.WizardTab != ""
                            orderby r.WizardItemOrder
                            select r).ToList();
            int Spacing = 23;
            foreach (LTCDevice.Register register in _Tablefields)
            {
                NumericUpDownField newControl = new NumericUpDownField();
                newControl.Ratio = register.Ratio;
                newControl.Label = register.Title;
                newControl.Minimum = (decimal)register.MinValue;
                newControl.Maximum = (decimal)register.MaxValue;
                newControl.Unit = register.Unit;
                newControl.Step = (decimal)register.Step;
                newControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                newControl.FieldKey = register.FullName;
                newControl.Value = register.Value;
                newControl.ValueChanged += Field_ValueChanged;

                // A tab name that matches none of these cases still gets an offset and is still
                // added to `_TablefieldsControl`, but its field is not placed on any panel.
                switch (register.WizardTab)
                {
                    case "SimpleMode":
                        newControl.Width = panelSimpleMode.Width;
                        panelSimpleMode.Controls.Add(newControl);
                        break;
                    case "MotorSpecificSettings":
                        newControl.Width = motorspecificationPanel.Width;
                        motorspecificationPanel.Controls.Add(newControl);
                        break;
                    case "Generic":
                        newControl.Width = genericSettingsPanel.Width;
                        genericSettingsPanel.Controls.Add(newControl);
                        break;
                    case "Error":
                        newControl.Width = errorSettingPanel.Width;
                        errorSettingPanel.Controls.Add(newControl);
                        break;
                    case "TakeReference":
                        newControl.Width = referenceModepanel.Width;
                        referenceModepanel.Controls.Add(newControl);
                        break;
                }
                if (offsets.ContainsKey(register.WizardTab))
                {
                    offsets[register.WizardTab] += Spacing;
                }
                else
                {
                    offsets.Add(register.WizardTab, 0);
                }
                newControl.Location = new Point(0, offsets[register.WizardTab]);
                _TablefieldsControl.Add(newControl);
                // The speed target register gets a second field on the reference-mode panel. It is
                // placed one `Spacing` below the last field on that panel and is bound to the same
                // register key.
                if (register.FullName == "MotorSpecification.M1.SpeedTarget")
                {
                    NumericUpDownField speed = new NumericUpDownField();
                    speed.Ratio = register.Ratio;
                    speed.Label = register.Title;
                    speed.Minimum = (decimal)register.MinValue;
                    speed.Maximum = (decimal)register.MaxValue;
                    speed.Unit = register.Unit;
                    speed.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    speed.FieldKey = register.FullName;
                    speed.Value = register.Value;
                    speed.ValueChanged += Field_ValueChanged;

                    speed.Width = referenceModepanel.Width;
                    referenceModepanel.Controls.Add(speed);
                    offsets["TakeReference"] += Spacing;
                    speed.Location = new Point(0, offsets["TakeReference"]);
                    _TablefieldsControl.Add(speed);

                }
            }

            _PIDs = new List<SliderControl>();
            _PIDs.Add(slcurrentP);
            _PIDs.Add(slcurrentI);
            _PIDs.Add(slcurrentD);
            _PIDs.Add(slcurrentPreScaler);
            _PIDs.Add(slspeedP);
            _PIDs.Add(slspeedI);
            _PIDs.Add(slspeedD);
            _PIDs.Add(slspeedPreScaler);
            _PIDs.Add(slPositionP);
            _PIDs.Add(slPositionI);
            _PIDs.Add(slPositionD);
            _PIDs.Add(slPositionPreScaler);
            _PIDs.Add(slPositionRange);

            // The slider limits are taken from the M1 and G1 registers whatever the current motor
            // is. Each prescaler slider starts at 1 instead of 0.
            slcurrentP.Maximum = _Device["MotorDrive.M1.Current.Kp"].MaxValue;
            slcurrentI.Maximum = _Device["MotorDrive.M1.Current.Ki"].MaxValue;
            slcurrentD.Maximum = _Device["MotorDrive.M1.Current.Kd"].MaxValue;
            slcurrentPreScaler.Minimum = 1;
            slcurrentPreScaler.Maximum = _Device["MotorDrive.M1.Current.PreScaler"].MaxValue;

            slspeedP.Maximum = _Device["NormalModeSettings.M1.Speed.Kp"].MaxValue;
            slspeedI.Maximum = _Device["NormalModeSettings.M1.Speed.Ki"].MaxValue;
            slspeedD.Maximum = _Device["NormalModeSettings.M1.Speed.Kd"].MaxValue;
            slspeedPreScaler.Minimum = 1;
            slspeedPreScaler.Maximum = _Device["NormalModeSettings.M1.Speed.PreScaler"].MaxValue;

            slPositionP.Maximum = _Device["GroupSpecification.G1.Position.Kp"].MaxValue;
            slPositionI.Maximum = _Device["GroupSpecification.G1.Position.Ki"].MaxValue;
            slPositionD.Maximum = _Device["GroupSpecification.G1.Position.Kd"].MaxValue;
            slPositionPreScaler.Minimum = 1;
            slPositionPreScaler.Maximum = _Device["GroupSpecification.G1.Position.PreScaler"].MaxValue;
            slPositionRange.Maximum = _Device["GroupSpecification.G1.Position.Range"].MaxValue;
            // Slider keys use `Mx` and `.Gx.` as placeholders, which are replaced by the current
            // motor number to find the live register. For example, `MotorDrive.Mx.Current.Kp`
            // becomes `MotorDrive.M2.Current.Kp` for motor 2.
            foreach (SliderControl control in _PIDs)
            {
                string LookingFor = control.FieldKey.Replace("Mx", "M" + _CurrentMotor);
                LookingFor = LookingFor.Replace(".Gx.", ".G" + _CurrentMotor + ".");

                LTCDevice.Register regInfo = _Device[LookingFor];
                control.Value = regInfo.Value;
                // `OriginalValue` is set equal to `Value` here, and again on every refresh in
                // `UpdateControls`.
                control.OriginalValue = regInfo.Value;
                // The change handler is attached only after the initial value is set.
                control.ValueChanged += Control_ValueChanged;
            }

            _LevelForm = new LevelViewer();
            _LevelForm.SetEvent += _LevelForm_SetEvent;
            _Device.UpdateGroups();
            CurrentStep = WizardSteps.Start;
            panel2.Location = new Point(0, 0);
            // The sensorless tab is removed when the application type register is 0.
            if (_Device[MotorSpecification + "ApplicationType"].Value == 0)
            {
                mainTab.TabPages.Remove(tabSensorless);
            }

            // All controls are filled from the device once setup is done, which also applies the
            // per-motor ratio and offset to the table fields.
            UpdateControls();
        }

        void _MaskTimer_Tick(object sender, EventArgs e)
        {
            // The timer fires once per start; stopping it here makes the delay one-shot until the
            // next move.
            _MaskTimer.Stop();
            _EnableMoveALittlebit = true;
        }

        /// <summary>
        /// `_ApplyChanges` is set and the specification is applied for indices 1 to 4 in turn.
        /// Every field, slider and ratio change that calls this method triggers all four calls.
        /// </summary>
        private void ApplySpecification()
        {
            _ApplyChanges = true;
            _Device.LMCApplySpecification(1);
            _Device.LMCApplySpecification(2);
            _Device.LMCApplySpecification(3);
            _Device.LMCApplySpecification(4);
        }
        private void FillWifiData()
        {
            // Each 32-bit value is built from two 16-bit registers as `HI * 65536 + LO`. For
            // example, HI = 2 and LO = 5 give 131077. `Device.ToAddr` turns that number into the
            // text shown.
            long address = _Device["PeripherialStatus.WifiAddressHI"].Value * 65536 + _Device["PeripherialStatus.WifiAddressLO"].Value;
            long netmask = _Device["PeripherialStatus.WifiNetmaskHI"].Value * 65536 + _Device["PeripherialStatus.WifiNetmaskLO"].Value;
            long gateway = _Device["PeripherialStatus.WifiGatewayHI"].Value * 65536 + _Device["PeripherialStatus.WifiGatewayLO"].Value;

            txtDHCPIP.Text = Device.ToAddr(address);
            txtDHCPNetMask.Text = Device.ToAddr(netmask);
            txtDHCPGateWay.Text = Device.ToAddr(gateway);
        }

        private void UpdateControls()
        {
            // `_FireEvent` is false while control values are being written from the device. It is
            // set back to true afterwards, whether the refresh finishes or an exception stops it
            // partway.
            _FireEvent = false;
            try
            {
                // The keyboard type register is a bit field. Each radio button reflects one bit,
                // from value 1 up to 64, so a value of 6 sets the flags for both 2 and 4.
                rbLD2.Checked = (_Device["KeyboardSettings.KeyboardType"].Value & 1) == 1;
                rbLD64m1d.Checked = (_Device["KeyboardSettings.KeyboardType"].Value & 2) == 2;
                rbLD62m2d.Checked = (_Device["KeyboardSettings.KeyboardType"].Value & 4) == 4;
                rbLD63d.Checked = (_Device["KeyboardSettings.KeyboardType"].Value & 8) == 8;
                rbLM21d.Checked = (_Device["KeyboardSettings.KeyboardType"].Value & 16) == 16;
                rbLM42m1d.Checked = (_Device["KeyboardSettings.KeyboardType"].Value & 32) == 32;
                rbLM42d.Checked = (_Device["KeyboardSettings.KeyboardType"].Value & 64) == 64;
                // Running without Hall sensors can only be chosen when the device parameter set ID
                // is above 2.
                rbWithoutHall.Enabled = (_Device.ParameterSetID > 2);
                nudTransmissionRatio.Value = (decimal)(TransmissionRatio);

                rbLMC1CH.Checked = _Device["GenericSettings.MotorControlLoopCount"].Value == 1;
                rbLMC2CH.Checked = _Device["GenericSettings.MotorControlLoopCount"].Value == 2;
                rbLMC3CH.Checked = _Device["GenericSettings.MotorControlLoopCount"].Value == 3;
                rbLMC4CH.Checked = _Device["GenericSettings.MotorControlLoopCount"].Value == 4;

                // The three-channel option needs a maximum motor count of at least 3. The
                // four-channel option needs exactly 4.
                rbLMC3CH.Enabled = _Device["SelfDescriptor.MaxMotorCount"].Value >= 3;
                rbLMC4CH.Enabled = _Device["SelfDescriptor.MaxMotorCount"].Value == 4;


                SpeedM1 = _Device["MotorDescriptor.M1.ScaledSpeed"].Value;
                PowerM1 = _Device["MotorDescriptor.M1.MotorPower"].Value;
                I2tM1 = _Device["MotorDescriptor.M1.I2t"].Value;

                // From here on, reads go through `GetGroupRegister` with prefixes such as
                // `MoveStatus` and `MotorSpecification`, instead of fixed register names.
                LogicState = _Device.GetGroupRegister(MoveStatus + "ChannelState");
                ChannelMode = _Device.GetGroupRegister(MoveStatus + "ChannelMode");

                Unit = (Device.Units)_Device.GetGroupRegister(MotorSpecification + "UnitID");

                rbPrecision0.Checked = _Device.GetGroupRegister(MotorSpecification + "UnitPrecision") == 0;
                rbPrecision1.Checked = _Device.GetGroupRegister(MotorSpecification + "UnitPrecision") == 1;
                rbPrecision2.Checked = _Device.GetGroupRegister(MotorSpecification + "UnitPrecision") == 2;

                rbDoubleHall.Checked = _Device.GetGroupRegister(MotorDrive + "SingleHallOutput") == 0;
                rbSingleHall.Checked = _Device.GetGroupRegister(MotorDrive + "SingleHallOutput") == 1;

                // The Hall-sensorless flag follows the radio button, which is checked when the
                // application type is 1.
                rbWithoutHall.Checked = _Device.GetGroupRegister(MotorSpecification + "ApplicationType") == 1;
                HallSensorless = rbWithoutHall.Checked;

                LimitSwitch = _Device.GetGroupRegister(ReferenceModeSettings + "UseLimitSwitch");

                UpdateDirections();
                // The configured Wi-Fi address, netmask and gateway are built from HI/LO register
                // pairs the same way `FillWifiData` builds the status values. `btnApplyWifi_Click`
                // splits them back apart.
                long address = _Device["WifiSettings.AddressHI"].Value * 65536 + _Device["WifiSettings.AddressLO"].Value;
                long netmask = _Device["WifiSettings.NetmaskHI"].Value * 65536 + _Device["WifiSettings.NetmaskLO"].Value;
                long gateway = _Device["WifiSettings.GatewayHI"].Value * 65536 + _Device["WifiSettings.GatewayLO"].Value;

                rbStaticIP.Checked = _Device["WifiSettings.ConnectionType"].Value == 1;
                chkWifi2.Checked = _Device["WifiSettings.WifiEnabled"].Value == 1;
                txtSSID.Text = _Device.SSID;
                txtPSK.Text = _Device.PSK;
                rbStaticIP.Checked = _Device["WifiSettings.ConnectionType"].Value == 1;
                rbDHCP.Checked = _Device["WifiSettings.ConnectionType"].Value == 0;
                txtIPAddress.Text = Device.ToAddr(address);
                txtNetMask.Text = Device.ToAddr(netmask);
                txtGateWay.Text = Device.ToAddr(gateway);
                // The port register is copied into the spin box only when it is greater than the
                // box's minimum; otherwise the box keeps its current value.
                if ((decimal)_Device["WifiSettings.Port"].Value > nudServicePort.Minimum) nudServicePort.Value = (decimal)_Device["WifiSettings.Port"].Value;
                FillWifiData();

                // The table fields are shown for the first group item of the current motor's
                // group, plus one, and not for `_CurrentMotor` itself. Their `.M1.` keys are
                // rewritten to that motor before the register is read.
                int TheMotor = _Device.GroupItems[(_CurrentMotor - 1)][0] + 1;

                foreach (NumericUpDownField tablefieldsControl in _TablefieldsControl)
                {
                    string regName = tablefieldsControl.FieldKey.Replace(".M1.", ".M" + TheMotor + ".");
                    LTCDevice.Register register = _Device[regName];
                    // Distance fields are scaled by the transmission ratio. Height offset fields
                    // also get the `HeightOffset` register as an offset. Fields marked important
                    // are shown in bold.
                    if (register.RegisterType == Device.RegisterTypes.Distance)
                    {
                        tablefieldsControl.Ratio = TransmissionRatio;
                    }
                    if (register.RegisterType == Device.RegisterTypes.HeightOffset)
                    {
                        tablefieldsControl.Ratio = TransmissionRatio;
                        tablefieldsControl.Offset = (decimal)_Device[NormalModeSettings + "HeightOffset"].Value;
                    }
                    if (register.RegisterType == Device.RegisterTypes.Important)
                    {
                        tablefieldsControl.BoldText = true;
                    }

                    tablefieldsControl.Value = register.Value;
                }

                // The same `Mx`/`.Gx.` substitution as in form load refreshes each slider. The
                // original value is set before the current value.
                foreach (SliderControl sliderControl in _PIDs)
                {
                    string LookingFor = sliderControl.FieldKey.Replace("Mx", "M" + _CurrentMotor);
                    LookingFor = LookingFor.Replace(".Gx.", ".G" + _CurrentMotor + ".");
                    var regInfo = _Device[LookingFor];
                    sliderControl.OriginalValue = regInfo.Value;
                    sliderControl.Value = regInfo.Value;

                }

                txtControllerName.Text = _Device.ControllerName;
                UpdateGroups();
                UpdateGroupControls();
            }
            catch (Exception)
            {
                _FireEvent = true;
            }
            _FireEvent = true;
        }

        private void btnApplyWifi_Click(object sender, EventArgs e)
        {
            // Each dotted address is turned into a 32-bit number and split into registers. `>> 16`
            // gives the HI word and `& 0xFFFF` gives the LO word. For example, 131077 is stored as
            // HI = 2 and LO = 5.
            long address = Device.ToInt(txtIPAddress.Text);
            long netmask = Device.ToInt(txtNetMask.Text);
            long gateway = Device.ToInt(txtGateWay.Text);

            _Device["WifiSettings.AddressHI"].Value = (ushort)(address >> 16);
            _Device["WifiSettings.AddressLO"].Value = (ushort)(address & 0xFFFF);
            _Device["WifiSettings.NetmaskHI"].Value = (ushort)(netmask >> 16);
            _Device["WifiSettings.NetmaskLO"].Value = (ushort)(netmask & 0xFFFF);
            _Device["WifiSettings.GatewayHI"].Value = (ushort)(gateway >> 16);
            _Device["WifiSettings.GatewayLO"].Value = (ushort)(gateway & 0xFFFF);
            _Device["WifiSettings.ConnectionType"].Value = (ushort)(rbStaticIP.Checked ? 1 : 0);
            _Device.SSID = txtSSID.Text;
            _Device.PSK = txtPSK.Text;
            _Device["WifiSettings.Port"].Value = (ushort)(nudServicePort.Value);

            // When Wi-Fi is ticked, the enable register is written 0 and then 1. When it is not
            // ticked, this handler leaves the enable register as it was.
            if (chkWifi2.Checked)
            {
                _Device["WifiSettings.WifiEnabled"].Value = 0;
                _Device["WifiSettings.WifiEnabled"].Value = 1;
            }
        }

        private void rbStaticIP_CheckedChanged(object sender, EventArgs e)
        {
            grpStatiIPSettings.Enabled = rbStaticIP.Checked;
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            // A slider may list several keys in `FieldKeys`. When it does, every key is written as
            // a group register with the slider value, and `FieldKey` is ignored.
            SliderControl control = sender as SliderControl;
            string register = "";
            if (control.FieldKeys.Count > 0)
            {
                foreach (var key in control.FieldKeys)
                {
                    _Device.SetGroupRegister(key, (ushort)control.Value);
                }

            }
            else
            {
                // Keys without `.Gx.` are per-motor group registers, reached by replacing `Mx`.
                // Keys with `.Gx.` are written straight to the register after `Gx` is replaced.
                if (!control.FieldKey.Contains(".Gx."))
                {
                    register = control.FieldKey.Replace("Mx", "M" + _CurrentMotor);
                    _Device.SetGroupRegister(register, (ushort)control.Value);
                }
                else
                {
                    register = control.FieldKey.Replace("Gx", "G" + _CurrentMotor);
                    _Device[register].Value = (ushort)control.Value;
                }
            }
        }

        /// <summary>
        /// The user limits are derived as low = bottom margin + height offset and high = height
        /// offset + mechanical high limit − top margin. For example, a margin of 10, an offset of
        /// 100, a high limit of 600 and a top margin of 20 give 110 and 680.
        /// </summary>
        void UpdateUserLimits(int motor)
        {
            ushort marginBottom = _Device.GetGroupRegister("MotorSpecification.M" + motor + ".MechanicalMarginBottom");
            ushort marginTop = _Device.GetGroupRegister("MotorSpecification.M" + motor + ".MechanicalMarginTop");
            ushort offset = _Device.GetGroupRegister("NormalModeSettings.M" + motor + ".HeightOffset");
            ushort highLimit = _Device.GetGroupRegister("MotorSpecification.M" + motor + ".MechanicalHighLimitPosition");
            _Device.SetGroupRegister("MotorSpecification.M" + motor + ".UserLowLimitPosition", (ushort)(marginBottom + offset));
            _Device.SetGroupRegister("MotorSpecification.M" + motor + ".UserHighLimitPosition", (ushort)(offset + highLimit - marginTop));
        }
        private void Field_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDownField control = sender as NumericUpDownField;
            // Field keys are stored with `.M1.`, which is replaced by the current motor. Negative
            // values are stored as 0.
            string key = control.FieldKey.Replace(".M1.", ".M" + _CurrentMotor + ".");
            int value = control.Value<0?0: control.Value;

            // Before any `SelfDescriptor` register is written, the `SystemControl.WriteEnabled`
            // register is set to 1.
            if (key.StartsWith("SelfDescriptor")) _Device["SystemControl.WriteEnabled"].Value = 1;
            switch (key)
            {
                case "MotorSpecification.M1.MechanicalMarginBottom":
                case "MotorSpecification.M2.MechanicalMarginBottom":
                case "MotorSpecification.M3.MechanicalMarginBottom":
                case "MotorSpecification.M4.MechanicalMarginBottom":

                case "MotorSpecification.M1.MechanicalMarginTop":
                case "MotorSpecification.M2.MechanicalMarginTop":
                case "MotorSpecification.M3.MechanicalMarginTop":
                case "MotorSpecification.M4.MechanicalMarginTop":
                case "NormalModeSettings.M1.HeightOffset":
                case "NormalModeSettings.M2.HeightOffset":
                case "NormalModeSettings.M3.HeightOffset":
                case "NormalModeSettings.M4.HeightOffset":
                case "MotorSpecification.M1.MechanicalHighLimitPosition":
                case "MotorSpecification.M2.MechanicalHighLimitPosition":
                case "MotorSpecification.M3.MechanicalHighLimitPosition":
                case "MotorSpecification.M4.MechanicalHighLimitPosition":
                    // A change to any margin, height offset or mechanical high limit recalculates
                    // the user limits for all four motors, not only the edited one.
                    _Device.SetGroupRegister(key, (ushort)value);
                    UpdateUserLimits(1);
                    UpdateUserLimits(2);
                    UpdateUserLimits(3);
                    UpdateUserLimits(4);
                    break;
                default:
                    _Device.SetGroupRegister(key, (ushort)value);
                    break;
            }
            // Every field edit is applied to the device right away and then saved in the control
            // through `SaveValue`.
            ApplySpecification();
            control.SaveValue();
        }
        /// <summary>
        /// Returns false and changes nothing until the user has picked up or down. On success it
        /// clears `_Moving` and sets `_MoveDirectionFlag`, so the next test move goes in the
        /// direction set on its true branch.
        /// </summary>
        bool HandleDirections()
        {
            if (!rbDirectionDown.Checked && !rbDirectionUp.Checked) return false;
            // The current position is compared with the `_StartPosition` written before the test
            // move.
            int position = _Device[MotorDescriptor + "PositionLow"].Value;
            // If the chosen direction differs from the direction the motor was commanded to move,
            // the drive inversion of the test move is toggled; otherwise it is kept, so a changed
            // answer sets both again from the test move's values.
            if ((rbDirectionUp.Checked && _OurDirection == Device.Buttons.Down) ||
                (rbDirectionDown.Checked && _OurDirection == Device.Buttons.Up))
            {
                if (_InvertDriveDirection == 0)
                {
                    _Device.SetGroupRegister(MotorDrive + "InvertDriveDirection", 1);
                }
                else
                {
                    _Device.SetGroupRegister(MotorDrive + "InvertDriveDirection", 0);
                }
            }
            else
            {
                _Device.SetGroupRegister(MotorDrive + "InvertDriveDirection", _InvertDriveDirection);
            }

            // The sense inversion is toggled when the measured position moved against the answer.
            // For example, if the answer is up but the position fell below the start, the flag is
            // flipped; otherwise the saved value is written back.
            if ((_StartPosition > position && rbDirectionUp.Checked) || (_StartPosition < position && rbDirectionDown.Checked))
            {
                if (_InvertSenseDirection == 0)
                {
                    _Device.SetGroupRegister(MotorDrive + "InvertSenseDirection", 1);
                }
                else
                {
                    _Device.SetGroupRegister(MotorDrive + "InvertSenseDirection", 0);
                }
            }
            else
            {
                _Device.SetGroupRegister(MotorDrive + "InvertSenseDirection", _InvertSenseDirection);
            }
            _Moving = false;
            _MoveDirectionFlag = true;
            return true;
        }

        private bool WizardHandler()
        {
            // Each case moves `CurrentStep` one step forward. The return value is true only after
            // the basic step, and after the distance step when no move is in progress; the Next
            // button ignores it.
            switch (_CurrentStep)
            {
                case WizardSteps.Start:
                    CurrentStep = WizardSteps.Groups;
                    break;
                case WizardSteps.Groups:
                    CurrentStep = WizardSteps.GenericSettings;
                    break;
                case WizardSteps.GenericSettings:
                    CurrentStep = WizardSteps.Basic;
                    break;
                case WizardSteps.Basic:
                    // The limit-switch choice from the basic step is written, and the
                    // specification applied, before the direction step starts.
                    _Device.SetGroupRegister(ReferenceModeSettings + "UseLimitSwitch", LimitSwitch);
                    ApplySpecification();
                    CurrentStep = WizardSteps.Directions;
                    return true;
                case WizardSteps.Directions:
                    // After a test move, the wizard stays on the direction step until an answer is
                    // picked. Without a test move it goes on directly.
                    if (_Moving == true)
                    {
                        if (!HandleDirections()) break;
                    }
                    if (_HallSensorless) CurrentStep = WizardSteps.SensorlessMode;
                    else CurrentStep = WizardSteps.DistanceSetup;
                    return false;
                case WizardSteps.SensorlessMode:
                    CurrentStep = WizardSteps.MotorSpecificSettings;
                    break;
                case WizardSteps.DistanceSetup:
                    // The transmission ratio is always written when leaving the distance step,
                    // whether or not a move took place.
                    UpdateTMRatio();
                    if (_Moving == false)
                    {
                        CurrentStep = WizardSteps.ReferenceMode;
                        return true;
                    }
                    CurrentStep = WizardSteps.ReferenceMode;
                    break;
                case WizardSteps.ReferenceMode:
                    CurrentStep = WizardSteps.MotorSpecificSettings;
                    break;
                case WizardSteps.MotorSpecificSettings:
                    CurrentStep = WizardSteps.ErrorSettings;
                    break;
                case WizardSteps.ErrorSettings:
                    CurrentStep = WizardSteps.AdjustmentsSettings;
                    break;
                case WizardSteps.AdjustmentsSettings:
                    CurrentStep = WizardSteps.WifiSettings;
                    break;
                case WizardSteps.WifiSettings:
                    CurrentStep = WizardSteps.Finish;
                    break;

            }
            return false;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            WizardHandler();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Previous goes from Finish to the adjustments step. Otherwise it steps back one enum
            // value, except across `SensorlessMode`: in sensorless mode, motor-specific settings
            // go back to the sensorless step; with Hall sensors, a step whose predecessor is
            // `SensorlessMode` goes back to `Directions`.
            if (CurrentStep == WizardSteps.Finish) CurrentStep = WizardSteps.AdjustmentsSettings;
            else
            {
                if (_HallSensorless)
                {
                    if (CurrentStep == WizardSteps.MotorSpecificSettings) CurrentStep = WizardSteps.SensorlessMode;
                    else CurrentStep = (WizardSteps)(((int)CurrentStep) - 1);
                }
                else
                {
                    if (((int)CurrentStep) - 1 == (int)WizardSteps.SensorlessMode) CurrentStep = WizardSteps.Directions;
                    else CurrentStep = (WizardSteps)(((int)CurrentStep) - 1);
                }
            }
        }

        private void btnMoveALittleBit_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses are ignored until the mask timer has fired since the last move.
            if (!_EnableMoveALittlebit) return;
            _Moving = true;
            // The inversions this move runs with; HandleDirections sets them from these values.
            _InvertDriveDirection = _Device.GetGroupRegister(MotorDrive + "InvertDriveDirection");
            _InvertSenseDirection = _Device.GetGroupRegister(MotorDrive + "InvertSenseDirection");
            // The motor is first set back to `_StartPosition`, so the position read later in
            // `HandleDirections` is compared with a known start.
            _Device[MotorControl + "SetPosition"].Value = _StartPosition;
            // Both answers are cleared and Next is disabled, which forces a new answer for each
            // test move.
            rbDirectionUp.Checked = false;
            rbDirectionDown.Checked = false;
            btnNext.Enabled = false;
            // Test moves alternate between directions. A negative test direction is recorded as
            // the up button and a positive one as down, and the flag is flipped for the next
            // press.
            if (_MoveDirectionFlag)
            {
                _Device.SetGroupRegister(TestSettings + "Direction", (ushort)Device.Directions.Negative);
                _OurDirection = Device.Buttons.Up;
            }
            else
            {
                _Device.SetGroupRegister(TestSettings + "Direction", (ushort)Device.Directions.Positive);
                _OurDirection = Device.Buttons.Down;
            }
            _MoveDirectionFlag = !_MoveDirectionFlag;

            // The test move is started by writing 100 to the timed current mode register. The
            // answer group is then shown, and the button is locked until the mask timer fires.
            _Device[MotorControl + "TimedCurrentMode"].Value = 100;
            grpDirections.Visible = true;
            _EnableMoveALittlebit = false;
            _MaskTimer.Start();
        }

        private void btnReferenceMode_MouseDown(object sender, MouseEventArgs e)
        {
            // Holding the button writes 1 to start the reference run; releasing it sets the motor
            // mode to 0.
            _Device[MotorControl + "StartReferenceRun"].Value = 1;
        }

        private void btnReferenceMode_MouseUp(object sender, MouseEventArgs e)
        {
            _Device[MotorControl + "MotorMode"].Value = 0;
        }

        private void btnCurrentControlUp_MouseDown(object sender, MouseEventArgs e)
        {
            // While held, the up button sets motor mode 2 with the negative test direction, after
            // resetting the position to the start. Next stays disabled until a valid height
            // measurement enables it again.
            _Moving = true;
            btnNext.Enabled = false;
            _Device.SetGroupRegister(MotorControl + "SetPosition", _StartPosition);
            _Device.SetGroupRegister(TestSettings + "Direction", (ushort)Device.Directions.Negative);
            _Device[MotorControl + "MotorMode"].Value = 2;
        }

        private void btnCurrentControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing either direction button sets motor mode 0 and moves focus to the end
            // height field, where the measured height is entered.
            _Device[MotorControl + "MotorMode"].Value = 0;
            nudEndHeight.Select();
            nudEndHeight.Focus();
        }

        private void btnCurrentControlDown_MouseDown(object sender, MouseEventArgs e)
        {
            _Moving = true;
            btnNext.Enabled = false;
            // Unlike the up button, this handler does not write `_StartPosition` to the position
            // register before moving.
            _Device.SetGroupRegister(TestSettings + "Direction", (ushort)Device.Directions.Positive);
            _Device[MotorControl + "MotorMode"].Value = 2;
        }
        void UpdateTMRatio()
        {
            // The ratio is stored as `PathRaw / PathLength`, using a multiplier of 1000 unless
            // that would push `PathRaw` past 65535. For a ratio of 2.5 that gives 2500/1000. For a
            // ratio of 100 the multiplier falls to 655.35, giving `PathRaw` 65535 and `PathLength`
            // 655.
            decimal Multiplier = 1000;
            if (nudTransmissionRatio.Value * Multiplier > 65535)
            {
                Multiplier = Multiplier / ((nudTransmissionRatio.Value * Multiplier) / 65535);
            }

            _Device.SetGroupRegister(NormalModeSettings + "PathRaw", (ushort)(nudTransmissionRatio.Value * Multiplier));
            _Device.SetGroupRegister(NormalModeSettings + "PathLength", (ushort)(Multiplier));
            ApplySpecification();
        }
        private void nudEndHeight_ValueChanged(object sender, EventArgs e)
        {
            ushort startHeight;
            ushort endHeight;
            ushort actualPosition;

            startHeight = (ushort)nudStartHeight.Value;
            endHeight = (ushort)nudEndHeight.Value;
            actualPosition = _Device.GetGroupRegister(MotorDescriptor + "PositionLow");

            // The ratio is the position change divided by the height change, rounded to three
            // places. For example, a start of 0, an end of 100 and a position move of 2500 give
            // 25.000. If either change is zero, Next is disabled and the ratio is left unchanged.
            double heightChange = Math.Abs(endHeight - startHeight);
            double positionChanges = Math.Abs(actualPosition - _StartPosition);
            if (heightChange != 0 && positionChanges != 0)
            {
                btnNext.Enabled = true;
                // Setting the ratio box raises its `ValueChanged` event, which writes the new
                // ratio to the device through `UpdateTMRatio`.
                nudTransmissionRatio.Value = (decimal)(Math.Round(positionChanges / heightChange, 3));
            }
            else
            {
                btnNext.Enabled = false;
            }
        }
        private void nudTransmissionRatio_ValueChanged(object sender, EventArgs e)
        {

            // Every ratio change, whether typed or measured, is written to the device at once.
            UpdateTMRatio();
            btnNext.Enabled = true;
        }

        private void nudEndHeight_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Return writes the current ratio. Any key release enables Next, even when
            // the computed ratio was rejected.
            if (e.KeyCode == Keys.Return)
            {
                UpdateTMRatio();
            }
            btnNext.Enabled = true;
        }

        private void nudStartHeight_ValueChanged(object sender, EventArgs e)
        {
            // Changing the start height ends the move state and sends the motor back to
            // `_StartPosition`.
            _Moving = false;
            _Device[MotorControl + "SetPosition"].Value = _StartPosition;
        }
    }
}
