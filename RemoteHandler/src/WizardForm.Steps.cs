/*
 * Holds the wizard's step logic and the handlers that move values between the device's named
 * registers and the form. UpdateControls reads registers into the controls. Field_ValueChanged and
 * Control_ValueChanged write edits back and keep related registers in step with each other.
 * WizardHandler commits each page's inputs when the user presses Next. The motion-test buttons
 * write test currents and system modes that drive the table. Shared fields link the steps:
 * _Moving, set by the move test, changes how the Directions and DistanceSetup steps behave, and
 * _FireEvent is held false while UpdateControls runs.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

namespace RemoteHandler
{
    public partial class WizardForm : Form
    {
        /// <summary>
        /// Refreshes every page from the device registers. _FireEvent is false for the whole
        /// refresh and is set back to true in the catch and again after it, so it ends up true
        /// however the try block exits. Any exception stops the refresh where it happens, and
        /// controls after that point keep their earlier values.
        /// </summary>
        private void UpdateControls()
        {
            _FireEvent = false;
            try
            {
                // With ApplicationType 1 the speed PID sliders take their bounds from the
                // current-loop registers (the slcurrent keys). The speed range slider is hidden
                // and fixed to 0..750. Any other value uses the speed registers' own limits and
                // shows both panels.
                if (_Device["GenericSettings.ApplicationType"].Value == 1)
                {
                    currentPIDPanel.Visible = false;
                    slSpeedRange.Visible = false;
                    slSpeedRange.Minimum = 0;
                    slSpeedRange.Maximum = 750;
                    slspeedP.Minimum = _Device[slcurrentP.FieldKey].MinValue;
                    slspeedP.Maximum = _Device[slcurrentP.FieldKey].MaxValue;
                    slspeedI.Minimum = _Device[slcurrentI.FieldKey].MinValue;
                    slspeedI.Maximum = _Device[slcurrentI.FieldKey].MaxValue;
                    slspeedD.Minimum = _Device[slcurrentD.FieldKey].MinValue;
                    slspeedD.Maximum = _Device[slcurrentD.FieldKey].MaxValue;
                }
                else
                {
                    slspeedP.Minimum = _Device[slspeedP.FieldKey].MinValue;
                    slspeedP.Maximum = _Device[slspeedP.FieldKey].MaxValue;
                    slspeedI.Minimum = _Device[slspeedI.FieldKey].MinValue;
                    slspeedI.Maximum = _Device[slspeedI.FieldKey].MaxValue;
                    slspeedD.Minimum = _Device[slspeedD.FieldKey].MinValue;
                    slspeedD.Maximum = _Device[slspeedD.FieldKey].MaxValue;

                    slSpeedRange.Minimum = _Device[slSpeedRange.FieldKey].MinValue;
                    slSpeedRange.Maximum = _Device[slSpeedRange.FieldKey].MaxValue;

                    currentPIDPanel.Visible = true;
                    slSpeedRange.Visible = true;
                }
                // A BuildIndex of 0xFFFF is the only value that sets IsHub.
                IsHub = _Device["SelfDescriptor.BuildIndex"].Value == 0xFFFF;
                HubConfigs = _Device["SystemControl.LoadSoftwareDefault"].Value;

                nudTransmissionRatio.Value = new decimal(TransmissionRatio);

                // The Normal mode speed PID values are copied into the Reference and Test mode
                // registers on every refresh. This is a write to the device, not just a read, so
                // those modes keep matching Normal mode.
                _Device["ReferenceModeSettings.Speed.Kp"].Value = _Device["NormalModeSettings.Speed.Kp"].Value;
                _Device["ReferenceModeSettings.Speed.Ki"].Value = _Device["NormalModeSettings.Speed.Ki"].Value;
                _Device["ReferenceModeSettings.Speed.Kd"].Value = _Device["NormalModeSettings.Speed.Kd"].Value;
                _Device["ReferenceModeSettings.Speed.PreScaler"].Value = _Device["NormalModeSettings.Speed.PreScaler"].Value;
                _Device["ReferenceModeSettings.Speed.Range"].Value = _Device["NormalModeSettings.Speed.Range"].Value;
                _Device["TestSettings.Speed.Kp"].Value = _Device["NormalModeSettings.Speed.Kp"].Value;
                _Device["TestSettings.Speed.Ki"].Value = _Device["NormalModeSettings.Speed.Ki"].Value;
                _Device["TestSettings.Speed.Kd"].Value = _Device["NormalModeSettings.Speed.Kd"].Value;
                _Device["TestSettings.Speed.PreScaler"].Value = _Device["NormalModeSettings.Speed.PreScaler"].Value;
                _Device["TestSettings.Speed.Range"].Value = _Device["NormalModeSettings.Speed.Range"].Value;
                Position = _Device["Keyboard.PositionInfo"].Value;
                SpeedM1 = _Device["MotorDescriptor.Motor1.ActualSpeed"].Value;
                PowerM1 = _Device["MotorDescriptor.Motor1.ActualMotorPower"].Value;
                CurrentM1 = _Device["MotorDescriptor.Motor1.CurrentFeedback"].Value;
                I2tM1 = _Device["MotorDescriptor.Motor1.I2t"].Value;
                SpeedM2 = _Device["MotorDescriptor.Motor2.ActualSpeed"].Value;
                PowerM2 = _Device["MotorDescriptor.Motor2.ActualMotorPower"].Value;
                CurrentM2 = _Device["MotorDescriptor.Motor2.CurrentFeedback"].Value;
                I2tM2 = _Device["MotorDescriptor.Motor2.I2t"].Value;
                SpeedM3 = _Device["MotorDescriptor.Motor3.ActualSpeed"].Value;
                PowerM3 = _Device["MotorDescriptor.Motor3.ActualMotorPower"].Value;
                CurrentM3 = _Device["MotorDescriptor.Motor3.CurrentFeedback"].Value;
                I2tM3 = _Device["MotorDescriptor.Motor3.I2t"].Value;
                SpeedM4 = _Device["MotorDescriptor.Motor4.ActualSpeed"].Value;
                PowerM4 = _Device["MotorDescriptor.Motor4.ActualMotorPower"].Value;
                CurrentM4 = _Device["MotorDescriptor.Motor4.CurrentFeedback"].Value;
                I2tM4 = _Device["MotorDescriptor.Motor4.I2t"].Value;
                I2tPS = _Device["HardwareStatus.PCBI2t"].Value;


                LogicState = _Device["SystemStatus.LogicState"].Value;
                SystemMode = _Device["SystemControl.SystemMode"].Value;

                // ReferenceRequestMode is read as bit flags. For example, 6 checks both boxes, 2
                // checks only chkRefMode2, and 4 checks only chkRefMode4.
                chkRefMode2.Checked = ((_Device["KeyboardSettings.ReferenceRequestMode"].Value & 0x02) == 0x02);
                chkRefMode4.Checked = ((_Device["KeyboardSettings.ReferenceRequestMode"].Value & 0x04) == 0x04);
                chkReferenceMenu.Checked = (_Device["KeyboardSettings.DeactivateMenu"].Value == 2);
                chkBluetooth.Checked = (_Device["GenericSettings.EnableBluetooth"].Value == 1);
                chkOptosense.Checked = (_Device["OptoSenseSettings.EnableOsense"].Value == 1);
                chkGyroSense.Checked = (_Device["ErrorSettings.EnableMEMSError"].Value == 1);
                
                nudMotorControlLoopCount.Value = _Device["GenericSettings.MotorControlLoopCount"].Value;

                chkSyncedPWM.Visible = SyncedVisible;
                // When the synced PWM option is hidden, the register is forced to 0 before the
                // checkbox reads it, so the box always shows unchecked in that case.
                if (!SyncedVisible)
                {
                    _Device["GenericSettings.SyncedPwmDrive"].Value = 0;
                }
                chkSyncedPWM.Checked = (_Device["GenericSettings.SyncedPwmDrive"].Value == 1);

                nudMaxTravel.Value = _Device["TableSpecification.MechanicalHighLimitPosition"].Value;
                nudMiddleSwitchPosition.Value = _Device["TableSpecification.ReferencePosition"].Value;

                nudHeightOffset.Value = _Device["NormalModeSettings.HeightOffset"].Value;

                LimitSwitch = _Device["ReferenceModeSettings.UseLimitSwitch"].Value;
                MiddleSwitch = _Device["ReferenceModeSettings.UseMiddleSwitch"].Value;

                // Both labels add the height offset to a travel value. For example, a max travel
                // of 650 with an offset of 620 shows "1270 mm from ground".
                lblSumTravel.Text = ((nudMaxTravel.Value + nudHeightOffset.Value).ToString()) + " mm from ground";
                lblLimitSwSum.Text = ((nudMiddleSwitchPosition.Value + nudHeightOffset.Value).ToString()) + " mm from ground";


                // The directions are refreshed before the reference-run radio buttons are set.
                // Direction 0 means down and 1 means up; TwoWayReference 1 and 2 select the two
                // "both" options, and any other value leaves both unchecked.
                UpdateDirections();

                rbRefRunDown.Checked = _Device["ReferenceModeSettings.Direction"].Value == 0;
                rbRefRunUp.Checked = _Device["ReferenceModeSettings.Direction"].Value == 1;

                rbRefRunBoth.Checked = _Device["ReferenceModeSettings.TwoWayReference"].Value == 1;
                rbRefRunBothOnce.Checked = _Device["ReferenceModeSettings.TwoWayReference"].Value == 2;

                // Each 32-bit value is rebuilt from two 16-bit registers as HI shifted left 16
                // plus LO. For example, HI 1 and LO 2 give 65538. The result is turned into text
                // by Device.ToAddr further down.
                long Address = (_Device["WifiSettings.AddressHI"].Value << 16) + _Device["WifiSettings.AddressLO"].Value;
                long Netmask = (_Device["WifiSettings.NetmaskHI"].Value << 16) + _Device["WifiSettings.NetmaskLO"].Value;
                long Gateway = (_Device["WifiSettings.GatewayHI"].Value << 16) + _Device["WifiSettings.GatewayLO"].Value;

                rbStaticIP.Checked = _Device["WifiSettings.ConnectionType"].Value == (ushort)Device.ConnectionType.Static;

                chkWifi.Checked = _Device["WifiSettings.WifiEnabled"].Value == 1;
                chkWifi2.Checked = _Device["WifiSettings.WifiEnabled"].Value == 1;

                txtSSID.Text = _Device.SSID;
                txtPSK.Text = _Device.PSK;

                txtControllerName.Text = _Device.ControllerName;

                // The Bluetooth tools and controller-name groups are only touched for parameter
                // sets 11 and above. Below 11 their visibility stays as it was.
                if (_Device.ParameterSetID >= 11)
                {
                    grpBTTools.Visible = _Device["GenericSettings.EnableBluetooth"].Value == 1;
                    grpControllerName.Visible = true;
                }
                    

                rbStaticIP.Checked = _Device["WifiSettings.ConnectionType"].Value == (ushort)Device.ConnectionType.Static;
                rbDHCP.Checked = _Device["WifiSettings.ConnectionType"].Value == (ushort)Device.ConnectionType.DHCP;
                txtIPAddress.Text = Device.ToAddr(Address);
                txtNetMask.Text = Device.ToAddr(Netmask);
                txtGateWay.Text = Device.ToAddr(Gateway);
                // A stored port below the spin box minimum is shown as the minimum, so setting
                // Value cannot fail on a low or zero register.
                nudServicePort.Value = _Device["WifiSettings.Port"].Value < nudServicePort.Minimum ? nudServicePort.Minimum : _Device["WifiSettings.Port"].Value;


                FillWifiData();

                // For each table register, First finds the control whose FieldKey matches the
                // register name. First throws when none matches, and that ends the refresh through
                // the catch.
                foreach (LTCDevice.Register register in _Tablefields)
                {
                    NumericUpDownField ctrl = _TablefieldsControl.First(f => f.FieldKey == register.FullName);

                    if (register.RegisterType == Device.RegisterTypes.Distance)
                    {
                        // The display ratio is PathRaw / PathLength, computed in double and
                        // rounded to 2 places; for example 1000 / 400 gives 2.5. Because the
                        // division is in double, a PathLength of 0 gives an infinite or NaN ratio
                        // rather than an exception.
                        ctrl.Ratio = Math.Round((double)_Device["NormalModeSettings.PathRaw"].Value / _Device["NormalModeSettings.PathLength"].Value, 2);
                    }

                    // Height-offset registers use the same ratio as distance registers and also
                    // get the height offset added as their Offset.
                    if (register.RegisterType == Device.RegisterTypes.HeightOffset)
                    {
                        ctrl.Ratio = Math.Round((double)_Device["NormalModeSettings.PathRaw"].Value / _Device["NormalModeSettings.PathLength"].Value, 2);
                        ctrl.Offset = _Device["NormalModeSettings.HeightOffset"].Value;
                    }

                    if (register.RegisterType == Device.RegisterTypes.Important)
                    {
                        ctrl.BoldText = true;
                    }

                    // A nonzero limit-switch overrun is shown as a negative mechanical margin. For
                    // example, an overrun of 12 shows -12 in the top margin control.
                    // Field_ValueChanged splits such a negative margin back into the overrun
                    // register. This check runs on every pass of the loop, not once.
                    if (_Device["TableSpecification.LimitSwitchOverrunTop"].Value != 0)
                       _TablefieldsControl.First(f => f.FieldKey == "TableSpecification.MechanicalMarginTop").Value = -_Device["TableSpecification.LimitSwitchOverrunTop"].Value;

                    if (_Device["TableSpecification.LimitSwitchOverrunBottom"].Value != 0)
                        _TablefieldsControl.First(f => f.FieldKey == "TableSpecification.MechanicalMarginBottom").Value = -_Device["TableSpecification.LimitSwitchOverrunBottom"].Value;

                    switch (register.FullName)
                    {
                        // The SetPosition control shows the live position (Keyboard.PositionInfo)
                        // rather than the register's own stored value.
                        case "SystemControl.SetPosition":
                                ctrl.Value = _Device["Keyboard.PositionInfo"].Value;
                            break;
                        default:
                            ctrl.Value = register.Value;

                            break;
                    }
                }

                // The user limits are checked first, then each of the four favourites is clamped
                // against them.
                CheckUserLimits();

                CheckFavoriteLimits("UserSettings.UserPosition0");
                CheckFavoriteLimits("UserSettings.UserPosition1");
                CheckFavoriteLimits("UserSettings.UserPosition2");
                CheckFavoriteLimits("UserSettings.UserPosition3");


            }
            catch (Exception)
            {
                _FireEvent = true;
            }
            _FireEvent = true;
        }

        /// <summary>
        /// Writes the Wi-Fi page to the device: addresses, connection type, SSID, PSK and port.
        /// Each address string is converted with Device.ToInt before it is passed to
        /// SetIPAddresses.
        /// </summary>
        private void btnApplyWifi_Click(object sender, EventArgs e)
        {
            _Device.SetIPAddresses(Device.ToInt(txtIPAddress.Text), Device.ToInt(txtNetMask.Text), Device.ToInt(txtGateWay.Text));
            _Device["WifiSettings.ConnectionType"].Value = (ushort)(rbStaticIP.Checked ? Device.ConnectionType.Static : Device.ConnectionType.DHCP);

            _Device.SSID = txtSSID.Text;
            _Device.PSK = txtPSK.Text;

            _Device["WifiSettings.Port"].Value = (ushort)(nudServicePort.Value);

            // When enabled, WifiEnabled is written 0 then 1, so the register changes even if it
            // was already 1. When the box is unchecked nothing is written to WifiEnabled here, so
            // this button never turns Wi-Fi off.
            if (chkWifi2.Checked)
            {
                _Device["WifiSettings.WifiEnabled"].Value = 0;
                _Device["WifiSettings.WifiEnabled"].Value = 1;
            }
        }

        private void rbStaticIP_CheckedChanged(object sender, EventArgs e)
        {
            // Static address fields can be edited only while Static is selected.
            grpStatiIPSettings.Enabled = rbStaticIP.Checked;
        }

        /// <summary>
        /// Writes a slider's value to the device. A slider with a FieldKeys list writes the same
        /// value to every key in the list and ignores its single FieldKey. Otherwise only FieldKey
        /// is written. The value is cast to ushort on both paths.
        /// </summary>
        private void Control_ValueChanged(object sender, EventArgs e)
        {
            var ctrl = (sender as SliderControl);
            if (ctrl.FieldKeys.Count > 0)
            {
                foreach (string key in ctrl.FieldKeys)
                {
                    _Device[key].Value = (ushort)ctrl.Value;
                }
            }
            else
            {
                _Device[(ctrl.FieldKey)].Value = (ushort)ctrl.Value;
            }

        }

        /// <summary>
        /// Pushes every entry of RuntimeDataStore into the device register with the same key.
        /// Field_ValueChanged calls it after changing user limits or favourites, so the store's
        /// clamped values reach the device.
        /// </summary>
        private void ApplyRuntimeData()
        {
            foreach (var store in _Device.RuntimeDataStore)
                _Device[store.Key].Value = store.Value;
        }


        /// <summary>
        /// Handles an edit in a table field. A per-key switch first applies side effects and may
        /// change the value that is sent. The value is then written to the field's own register,
        /// saved in the field, and ApplySpecification is called. Negative input is sent as 0 unless
        /// a case sets value again.
        /// </summary>
        private void Field_ValueChanged(object sender, EventArgs e)
        {
            var field = (sender as NumericUpDownField);
            string key = field.FieldKey;
            int value = field.Value < 0 ? 0 : field.Value;

            // SelfDescriptor registers are written between WriteEnabled 1 and WriteEnabled 0, set
            // here and cleared after the common write below.
            if (key.StartsWith("SelfDescriptor"))
            {
                _Device["SystemControl.WriteEnabled"].Value = 1;
            }

            switch (key)
            {
                // The close-target distance sets how far negative both limit-switch margins may
                // go. For example, 15 lets the margins go down to -15.
                case "TableSpecification.CloseTargetDistance":
                    _TablefieldsControl.First(f => f.FieldKey == "TableSpecification.MechanicalMarginTop").Minimum = -value;
                    _TablefieldsControl.First(f => f.FieldKey == "TableSpecification.MechanicalMarginBottom").Minimum = -value;

                break;
                case "TableSpecification.SafetyAreaDistance":
                    // A negative safety distance is sent as 0, and the field is reset to its own
                    // minimum.
                    if (field.Value < 0)
                    {
                        value = 0;
                        field.Value = (int)field.Minimum;
                    }
                    break;
                case "TableSpecification.ReferenceSpeedTarget":
                    break;
                case "SystemControl.SetPosition":
                    // Converts a height from the ground into a raw position. The height is capped
                    // at HeightOffset + MechanicalHighLimitPosition, the offset is subtracted, and
                    // the result is scaled by PathRaw / PathLength plus 1. For example, offset
                    // 600, high limit 650, ratio 2.5 and input 900 give (900 - 600) * 2.5 + 1 =
                    // 751.
                    double ratio = ((double)_Device["NormalModeSettings.PathRaw"].Value / _Device["NormalModeSettings.PathLength"].Value);
                    if (value > _Device["NormalModeSettings.HeightOffset"].Value + _Device["TableSpecification.MechanicalHighLimitPosition"].Value)
                        value = _Device["NormalModeSettings.HeightOffset"].Value + _Device["TableSpecification.MechanicalHighLimitPosition"].Value;

                    value = (ushort)(((value - _Device["NormalModeSettings.HeightOffset"].Value) * ratio) + 1);

                    // The mode is written as Idle and then PositionMode, so the device sees a mode
                    // change even if PositionMode was already set.
                    _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.Idle;
                    _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.PositionMode;
                    break;
                case "TableSpecification.AccelerationTime":
                        // The start mask time is AccelerationTime / (ControlLoopPrescaler * 0.5),
                        // truncated to ushort. For example, 500 / (10 * 0.5) = 100. It goes to all
                        // four motors and to the Motor1 field.
                        ushort startMaskTime = (ushort)(field.Value / (_Device["MotorDrive.Common.ControlLoopPrescaler"].Value * 0.5));
                        _Device["MotorDrive.Motor1.MotorStartMaskTime"].Value = startMaskTime;
                        _TablefieldsControl.First(t => t.FieldKey == "MotorDrive.Motor1.MotorStartMaskTime").Value = startMaskTime;
                        _Device["MotorDrive.Motor2.MotorStartMaskTime"].Value = startMaskTime;
                        _Device["MotorDrive.Motor3.MotorStartMaskTime"].Value = startMaskTime;
                        _Device["MotorDrive.Motor4.MotorStartMaskTime"].Value = startMaskTime;
                    break;
                // Editing a Motor1 value copies it to motors 2 to 4. Motor1's own register is set
                // by the common write after the switch. The same pattern is used for the stop
                // currents and GroupID below.
                case "MotorDrive.Motor1.MotorStartMaskTime":
                    _Device["MotorDrive.Motor2.MotorStartMaskTime"].Value = (ushort)field.Value;
                    _Device["MotorDrive.Motor3.MotorStartMaskTime"].Value = (ushort)field.Value;
                    _Device["MotorDrive.Motor4.MotorStartMaskTime"].Value = (ushort) field.Value;
                    break;
                case "MotorDrive.Motor1.ErrorCurrentThreshold":
                    _Device["MotorDrive.Motor2.ErrorCurrentThreshold"].Value = (ushort)field.Value;
                    _Device["MotorDrive.Motor3.ErrorCurrentThreshold"].Value = (ushort)field.Value;
                    _Device["MotorDrive.Motor4.ErrorCurrentThreshold"].Value = (ushort)field.Value;
                    break;
                case "NormalModeSettings.M1StopCurrentThreshold":
                    _Device["NormalModeSettings.M2StopCurrentThreshold"].Value = (ushort)field.Value;
                    _Device["NormalModeSettings.M3StopCurrentThreshold"].Value = (ushort)field.Value;
                    _Device["NormalModeSettings.M4StopCurrentThreshold"].Value = (ushort)field.Value;
                    break;
                case "ReferenceModeSettings.M1StopCurrent":
                    _Device["ReferenceModeSettings.M2StopCurrent"].Value = (ushort)field.Value;
                    _Device["ReferenceModeSettings.M3StopCurrent"].Value = (ushort)field.Value;
                    _Device["ReferenceModeSettings.M4StopCurrent"].Value = (ushort)field.Value;
                    break;
                case "ReferenceModeSettings.M1StopCurrentTop":
                    _Device["ReferenceModeSettings.M2StopCurrentTop"].Value = (ushort)field.Value;
                    _Device["ReferenceModeSettings.M3StopCurrentTop"].Value = (ushort)field.Value;
                    _Device["ReferenceModeSettings.M4StopCurrentTop"].Value = (ushort)field.Value;
                    break;
                case "TableSpecification.SpeedTarget":
                    // The low speed is set to half the target speed, for example 40 gives 20, and
                    // its field is updated to match.
                    _Device["TableSpecification.LowSpeed"].Value = (ushort)(field.Value / 2);
                    _TablefieldsControl.First(t => t.FieldKey == "TableSpecification.LowSpeed").Value = _Device["TableSpecification.LowSpeed"].Value;
                    break;
                case "TableSpecification.LowSpeed":
                    // The low speed is capped at the current target speed in both the field and
                    // the value sent.
                    if (field.Value > _Device["TableSpecification.SpeedTarget"].Value)
                    {
                        field.Value = _Device["TableSpecification.SpeedTarget"].Value;
                        value = _Device["TableSpecification.SpeedTarget"].Value;
                    }
                    break;
                case "MotorDrive.Motor1.GroupID":
                    _Device["MotorDrive.Motor2.GroupID"].Value = (ushort)field.Value;
                    _Device["MotorDrive.Motor3.GroupID"].Value = (ushort)field.Value;
                    _Device["MotorDrive.Motor4.GroupID"].Value = (ushort)field.Value;
                    break;
                case "TableSpecification.MechanicalMargin":
                case "TableSpecification.MechanicalMarginTop":
                case "TableSpecification.MechanicalMarginBottom":
                    // Margins are taken from the raw field value, so negatives are allowed here.
                    // For Top or Bottom, a negative margin is split: its size goes to the matching
                    // overrun register and the margin is stored as 0. For example, Top -12 gives
                    // overrun 12 and margin 0. A margin of 0 or more clears that overrun. The
                    // plain MechanicalMargin key never touches an overrun register.
                    value = field.Value;
                    if (value < 0)
                    {
                        if (key == "TableSpecification.MechanicalMarginTop")
                        {
                            _Device["TableSpecification.LimitSwitchOverrunTop"].Value = (ushort)Math.Abs(value);
                        }
                        else if (key == "TableSpecification.MechanicalMarginBottom")
                        {
                            _Device["TableSpecification.LimitSwitchOverrunBottom"].Value = (ushort)Math.Abs(value);
                        }
                        value = 0;
                        
                    }
                    else
                    {
                        if (key == "TableSpecification.MechanicalMarginTop")
                        {
                            _Device["TableSpecification.LimitSwitchOverrunTop"].Value = 0;
                        }
                        else if (key == "TableSpecification.MechanicalMarginBottom")
                        {
                            _Device["TableSpecification.LimitSwitchOverrunBottom"].Value = 0;
                        }
                    }
                    _Device[field.FieldKey].Value = (ushort)value;

                    CheckUserLimits();
                    break;
                case "UserSettings.UserHighLimitPosition":
                case "UserSettings.UserLowLimitPosition":
                    // The new limit goes into RuntimeDataStore only if that key already exists
                    // there. After the limits are checked, the field is reloaded from the register
                    // and each favourite is re-clamped. The store is then pushed to the device,
                    // and value is read back so the common write repeats the register's value
                    // instead of overwriting it.
                    if (_Device.RuntimeDataStore.ContainsKey(key)) _Device.RuntimeDataStore[key] = (ushort) field.Value;
                    CheckUserLimits();
                    field.Value = _Device[field.FieldKey].Value;
                    CheckFavoriteLimits("UserSettings.UserPosition0");
                    CheckFavoriteLimits("UserSettings.UserPosition1");
                    CheckFavoriteLimits("UserSettings.UserPosition2");
                    CheckFavoriteLimits("UserSettings.UserPosition3");
                    ApplyRuntimeData();
                    value = _Device[key].Value;
                    break;
                case "UserSettings.UserPosition0":
                case "UserSettings.UserPosition1":
                case "UserSettings.UserPosition2":
                case "UserSettings.UserPosition3":
                    // A favourite follows the same path as the limits: store, clamp between the
                    // user limits, push the store to the device, then reload the field and value
                    // from the register.
                    if (_Device.RuntimeDataStore.ContainsKey(key)) _Device.RuntimeDataStore[key] = (ushort)field.Value;

                    CheckFavoriteLimits(key);
                    ApplyRuntimeData();
                    field.Value = _Device[field.FieldKey].Value;
                    value = _Device[key].Value;
                    break;
                case "TableSpecification.DecelerationTime":
                    // Power supply off delay: a deceleration time below 1200 gives 120, otherwise
                    // value / 10 + 100. For example, 1500 gives 250, and 1200 itself gives 220.
                    if (value < 1200)
                    {
                        _Device["GenericSettings.PowerSupplyOffDelay"].Value = 120;
                    }
                    else
                    {
                        _Device["GenericSettings.PowerSupplyOffDelay"].Value = (ushort)(value / 10 + 100);
                    }

                    // The close-target distance is half the target speed times the deceleration
                    // time in seconds, with a minimum of 2, truncated to ushort. For example,
                    // target 40 and deceleration 1500 give 20 * 1.5 = 30.
                    double distance =_Device["TableSpecification.SpeedTarget"].Value / 2.0 * (double)value/1000.0;
                    distance = (distance < 2) ? 2 : distance;
                    _Device["TableSpecification.CloseTargetDistance"].Value = (ushort)distance;
                    _TablefieldsControl.First(t => t.FieldKey == "TableSpecification.CloseTargetDistance").Value = (ushort)distance;


                    break;
            }
            // Every edited field is written back here, including the cases above that already
            // stored it. Cases that change value (SetPosition, margins, SafetyAreaDistance, LowSpeed,
            // user limits, favourites) decide what actually goes to the device.
            _Device[field.FieldKey].Value = (ushort)value;

            if (key.StartsWith("SelfDescriptor"))
            {
                _Device["SystemControl.WriteEnabled"].Value = 0;
            }

            field.SaveValue();

            ApplySpecification();
        }

        /// <summary>
        /// Clamps one favourite field, and its RuntimeDataStore entry, between the stored user low
        /// and high limits. The high limit is checked first, so if the low limit is above the high
        /// limit the favourite ends at the low limit. For example, high 1200, low 700 and favourite
        /// 1300 give 1200. First throws when no field has the key.
        /// </summary>
        private void CheckFavoriteLimits(string key)
        {
            NumericUpDownField favorite = _TablefieldsControl.First(f => f.FieldKey == key);
            if (favorite == null) return;
            if (favorite.Value > _Device.RuntimeDataStore["UserSettings.UserHighLimitPosition"])
            {
                favorite.Value = _Device.RuntimeDataStore["UserSettings.UserHighLimitPosition"];
                _Device.RuntimeDataStore[key] = (ushort)favorite.Value;
            }
                
            if (favorite.Value < _Device.RuntimeDataStore["UserSettings.UserLowLimitPosition"])
            {
                favorite.Value = _Device.RuntimeDataStore["UserSettings.UserLowLimitPosition"];
                _Device.RuntimeDataStore[key] = (ushort)favorite.Value;
            }
        }

        /// <summary>
        /// Commits the page being left, chosen by _CurrentStep, and usually moves to nextstep. It
        /// returns true only when leaving Basic, or Directions while no move test is running. Every
        /// other path returns false, including a caught exception, in which case the step may not
        /// have changed.
        /// </summary>
        private bool WizardHandler(WizardSteps nextstep)
        {
            try
            {
                switch (_CurrentStep)
                {
                    case WizardSteps.Start: //  Move from Start
                        // For a new setup the user may load defaults. LoadSoftwareDefault is set
                        // and the UI thread then sleeps for 3 seconds before writing the PCB
                        // temperature limit and the I2t limits. The form is then refreshed from
                        // the device.
                        if (rbStartNew.Checked)
                        {
                            DialogResult result = MessageBox.Show("Do you want to apply default settings?", "Controller reset",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {

                                Cursor = Cursors.WaitCursor;
                                _Device["SystemControl.LoadSoftwareDefault"].Value = 1;
                                Thread.Sleep(3000);
                                _Device["GenericSettings.PCBTemperatureLimit"].Value = 80;
                                _Device["I2tSettings.Motor1.I2tLimit"].Value = 10000;
                                _Device["I2tSettings.Motor2.I2tLimit"].Value = 10000;
                                _Device["I2tSettings.Motor3.I2tLimit"].Value = 10000;
                                _Device["I2tSettings.Motor4.I2tLimit"].Value = 10000;
                                Cursor = Cursors.Default;
                                UpdateControls();
                            }
                        }
                        CurrentStep = nextstep;
                        break;
                    case WizardSteps.Basic: //  Move from Basic

                        // Leaving Basic writes the page's checkboxes, loop count, travel,
                        // reference position and switch flags to the device.
                        _Device["ErrorSettings.EnableMEMSError"].Value =
                            (ushort) (chkGyroSense.Checked ? 1 : 0);
                        _Device["GenericSettings.EnableBluetooth"].Value =
                            (ushort) (chkBluetooth.Checked ? 1 : 0);
                        _Device["OptoSenseSettings.EnableOsense"].Value =
                            (ushort) (chkOptosense.Checked ? 1 : 0);

                        _Device["GenericSettings.MotorControlLoopCount"].Value =
                            (ushort)nudMotorControlLoopCount.Value;

                        _Device["GenericSettings.SyncedPwmDrive"].Value =
                            (ushort)(chkSyncedPWM.Checked ? 1 : 0);

                        _Device["TableSpecification.MechanicalHighLimitPosition"].Value =
                            (ushort)nudMaxTravel.Value;

                        _Device["TableSpecification.ReferencePosition"].Value =
                            (ushort) nudMiddleSwitchPosition.Value;

                        _Device["ReferenceModeSettings.UseLimitSwitch"].Value =
                            LimitSwitch;

                        _Device["ReferenceModeSettings.UseMiddleSwitch"].Value =
                            MiddleSwitch;

                        // The height-offset handler is called directly with EventArgs.Empty as
                        // both arguments, so its values are committed even if the control never
                        // raised a change.
                        nudHeightOffset_ValueChanged(EventArgs.Empty, EventArgs.Empty);

                        _Device.ControllerName =
                            txtControllerName.Text;

                        if (rbStartNew.Checked)
                        {
                            // For a new setup the four favourites are spread over the travel at
                            // fifths. Each one is offset + MechanicalMargin + spacing * (i + 1).
                            // For example, travel 650, offset 620 and margin 10 give a spacing of
                            // 130, so the favourites are 760, 890, 1020 and 1150.
                            double favoriteSpacing = (double)nudMaxTravel.Value / 5.0;

                            for (int i = 0; i < 4; i++)
                                _Device.RuntimeDataStore["UserSettings.UserPosition" + i.ToString()] =
                                    (ushort) (nudHeightOffset.Value + _Device["TableSpecification.MechanicalMargin"].Value + (ushort) (favoriteSpacing*(i + 1)));
                        }

                        CurrentStep = nextstep;
                    return true;
                    case WizardSteps.Directions: //  Move from Directions
                    // With no move test run, Motor1's drive and sense inversion are copied to
                    // motors 2 to 4, and the step moves on.
                    if (!_Moving)
                    {
                        _Device["MotorDrive.Motor2.InvertDriveDirection"].Value = _Device["MotorDrive.Motor1.InvertDriveDirection"].Value;
                        _Device["MotorDrive.Motor2.InvertSenseDirection"].Value = _Device["MotorDrive.Motor1.InvertSenseDirection"].Value;
                        _Device["MotorDrive.Motor3.InvertDriveDirection"].Value = _Device["MotorDrive.Motor1.InvertDriveDirection"].Value;
                        _Device["MotorDrive.Motor3.InvertSenseDirection"].Value = _Device["MotorDrive.Motor1.InvertSenseDirection"].Value;
                        _Device["MotorDrive.Motor4.InvertDriveDirection"].Value = _Device["MotorDrive.Motor1.InvertDriveDirection"].Value;
                        _Device["MotorDrive.Motor4.InvertSenseDirection"].Value = _Device["MotorDrive.Motor1.InvertSenseDirection"].Value;
                        CurrentStep = nextstep;
 
                        return true;
                    }

                    // After a move test the user must choose up or down. With neither chosen, the
                    // wizard stays on this step.
                    if ((!rbDirectionDown.Checked) && (!rbDirectionUp.Checked))
                        return false;

                    CalculateDirections();

                        CurrentStep = nextstep;
                        return false;


                    case WizardSteps.DistanceSetup: // Move from DistanceSetup
                        // The ratio is updated first. The height offset is then re-applied only
                        // when a move test has run.
                        UpdateTMRatio();

                        if (!_Moving)
                        {
                            CurrentStep = nextstep;
                            return false;
                            
                        }

                        nudHeightOffset_ValueChanged(EventArgs.Empty, EventArgs.Empty);

                        CurrentStep = nextstep;
                    break;
                case WizardSteps.ReferenceMode : //  Move from ReferenceMode
                        // Position mode (8) is entered only if it is not already active, again
                        // writing 0 first to force a change.
                        if (_Device["SystemControl.SystemMode"].Value != (ushort)Device.SystemModes.PositionMode)
                        {
                            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.Idle;
                            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.PositionMode;
                        }
                        CurrentStep = nextstep;
                    break;
                case WizardSteps.TableSpecificSettings: // Move from TableSpecificSettings
                    CurrentStep = nextstep;
                    break;

                    case WizardSteps.GenericSettings: // Move from GenericSettings
                    CurrentStep = nextstep;
                    break;

                case WizardSteps.UserSettings:
                    CurrentStep = nextstep;
                    break;

                case WizardSteps.I2tSettings: // Move from I2tSettings
                    CurrentStep = nextstep;
                    break;

                case WizardSteps.CollisionSettings: // Move from CollisionSettings
                    CurrentStep = nextstep;
                    break;

                case WizardSteps.SafetySettings: // Move from SafetySettings
                        CurrentStep = nextstep;
                    break;
                case WizardSteps.ErrorSettings: // Move from ErrorSettings
                    CurrentStep = nextstep;
                    break;

                case WizardSteps.AdjustmentsSettings: // Move from AdjustmentsSettings
                    CurrentStep = nextstep;
                    break;

                    case WizardSteps.WifiSettings: // Move from WifiSettings
                        CurrentStep = nextstep;
                        break;

                    case WizardSteps.AdminPage: // Move from AdminPage
                        // Leaving the admin page always goes to Finish, whatever nextstep is.
                        CurrentStep = WizardSteps.Finish;
                        break;
                }
                return false;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// The result of WizardHandler is not used here. _OwnSelect is set before the step changes.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            _OwnSelect = true;
            WizardHandler(NextStep);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            _OwnSelect = true;
            CurrentStep = PreviousStep;
        }

        /// <summary>
        /// Runs one short test move, and the direction alternates with each press. The flag
        /// _EnableMoveALittlebit is cleared at the end and _MaskTimer is started, so further
        /// presses return at once until the flag is set again. _Moving becomes true, which makes
        /// the Directions step require an up or down choice.
        /// </summary>
        private void btnMoveALittleBit_MouseDown(object sender, MouseEventArgs e)
        {
            if (!_EnableMoveALittlebit) return;
            UpdateDirectionCache();
            _Moving = true;

            _StartPosition = 32000;
            _Device["SystemControl.SetPosition"].Value = _StartPosition;

            // Both direction choices are cleared and Next is disabled, so the user has to watch
            // the move and then pick a direction.
            rbDirectionUp.Checked = false;rbDirectionDown.Checked = false;

            btnNext.Enabled = false;

            // The test current and PWM limit default to low (2500 / 70). Mid gives 3500 / 120 and
            // High gives 4500 / 180, and High is checked last.
            ushort testCurrent = 2500;
            ushort pwmlimit = 70;
            if (rbMidCurrent.Checked)
            {
                testCurrent = 3500;
                pwmlimit = 120;
            }
            if (rbHighCurrent.Checked)
            {
                testCurrent = 4500;
                pwmlimit = 180;
            }


            _Device["TestSettings.Motor1.Current"].Value = testCurrent;
            _Device["TestSettings.Motor2.Current"].Value = testCurrent;
            _Device["TestSettings.Motor3.Current"].Value = testCurrent;
            _Device["TestSettings.Motor4.Current"].Value = testCurrent;

            // When the flag is true, all four motors are set to Negative and the expected button
            // is Up. Otherwise they are set to Positive and Down. The flag is then flipped, so the
            // next press runs the other way.
            if (_MoveDirectionFlag)
            {
                _Device["TestSettings.Motor1.Direction"].Value = (ushort)Device.Directions.Negative;
                _Device["TestSettings.Motor2.Direction"].Value = (ushort)Device.Directions.Negative;
                _Device["TestSettings.Motor3.Direction"].Value = (ushort)Device.Directions.Negative;
                _Device["TestSettings.Motor4.Direction"].Value = (ushort)Device.Directions.Negative;
                _OurDirection = Device.Buttons.Up;
            }
            else
            {
                _Device["TestSettings.Motor1.Direction"].Value = (ushort)Device.Directions.Positive;
                _Device["TestSettings.Motor2.Direction"].Value = (ushort)Device.Directions.Positive;
                _Device["TestSettings.Motor3.Direction"].Value = (ushort)Device.Directions.Positive;
                _Device["TestSettings.Motor4.Direction"].Value = (ushort)Device.Directions.Positive;
                _OurDirection = Device.Buttons.Down;
            }

            _MoveDirectionFlag = !_MoveDirectionFlag;

            // The mode is set to Idle before the timed-current test is started with the chosen PWM
            // limit.
            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.Idle;
            _Device["SystemControl.TimedCurrentMode"].Value = pwmlimit; //  test mode
            grpDirections.Visible = true;
            rbDirectionDown.Enabled = true;
            rbDirectionUp.Enabled = true;

            _EnableMoveALittlebit = false;
            _MaskTimer.Start();
        }

        /// <summary>
        /// Holding the button switches to reference mode, through Idle first, and presses Down.
        /// MouseUp writes 0 to PressEvent, which releases the press.
        /// </summary>
        private void btnReferenceMode_MouseDown(object sender, MouseEventArgs e)
        {
            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.Idle;
            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.ReferenceMode;
            _Device["Keyboard.PressEvent"].Value = (ushort)Device.Buttons.Down;
        }

        private void btnReferenceMode_MouseUp(object sender, MouseEventArgs e)
        {
            _Device["Keyboard.PressEvent"].Value = 0;
        }

    }
}
