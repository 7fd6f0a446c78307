/*
 * Event handlers and helpers for a step-by-step setup wizard that configures a motor controller
 * through named 16-bit registers on _Device. UpdateControls copies register values into the
 * controls while _FireEvent is false, and most edit handlers write the user's changes straight
 * back to the matching register. WizardHandler and btnPrev_Click move CurrentStep through
 * WizardSteps, skipping the sensorless or distance pages according to _HallSensorless. The
 * direction test (btnMoveALittleBit_MouseDown, then HandleDirections) and the transmission-ratio
 * measurement share _Moving, _MoveDirectionFlag and _StartPosition. Register-change notifications
 * are passed to the UI thread with BeginInvoke, and the save handlers write to the device's
 * non-volatile memory or to a .lmc file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace RemoteHandler
{
    public partial class LMCWizardForm : Form
    {
        /// <summary>
        /// Shows the Wi-Fi address, netmask and gateway the device reports under PeripherialStatus
        /// in the DHCP text boxes. UpdateControls calls it, and so does _Device_RegisterChanged
        /// whenever any of the six status halves changes.
        /// </summary>
        private void FillWifiData()
        {
            // Each 32-bit value is stored as two 16-bit registers, so the high half is shifted up
            // by 16 bits and the low half added: HI 0x0A00 and LO 0x0001 give 0x0A000001.
            var address = _Device["PeripherialStatus.WifiAddressHI"].Value * 0x10000 + _Device["PeripherialStatus.WifiAddressLO"].Value ;
            var netmask = _Device["PeripherialStatus.WifiNetmaskHI"].Value * 0x10000 + _Device["PeripherialStatus.WifiNetmaskLO"].Value;
            var gateway = _Device["PeripherialStatus.WifiGatewayHI"].Value * 0x10000 + _Device["PeripherialStatus.WifiGatewayLO"].Value;
            txtDHCPIP.Text = Device.ToAddr(address);
            txtDHCPNetMask.Text = Device.ToAddr(netmask);
            txtDHCPGateWay.Text = Device.ToAddr(gateway);
         
            
        }
        /// <summary>
        /// Reloads every wizard control from the current register values, including motor-specific
        /// keys for _CurrentMotor, the Wi-Fi settings, the table-field controls and the PID
        /// entries.
        /// </summary>
        private void UpdateControls()
        {
            // With _FireEvent false, handlers that check it (BTorWifi, LimitSwitch_CheckedChanged,
            // the strength trackbars) return at once, so filling the controls does not write the
            // same values back to the device.
            _FireEvent = false;
            try
            {
                // The option to run without Hall sensors can only be chosen when ParameterSetID is
                // above 2.
                rbWithoutHall.Enabled = _Device.ParameterSetID > 2;
                nudTransmissionRatio.Value = (decimal)TransmissionRatio;
                Speed = _Device[MotorDescriptor + "ScaledSpeed"].Value;
                Power = _Device[MotorDescriptor + "MotorPower"].Value;
                I2t = _Device[MotorStatus + "I2t"].Value;
                LogicState = _Device[MoveStatus + "ChannelState"].Value;
                ChannelMode = _Device[MoveStatus + "ChannelMode"].Value;
                Unit = (Device.Units)_Device[MotorSpecification + "UnitID"].Value;
                // UnitPrecision 0, 1 or 2 checks the matching radio button; any other value leaves
                // all three unchecked.
                rbPrecision0.Checked = _Device[MotorSpecification + "UnitPrecision"].Value == 0;
                rbPrecision1.Checked = _Device[MotorSpecification + "UnitPrecision"].Value == 1;
                rbPrecision2.Checked = _Device[MotorSpecification + "UnitPrecision"].Value == 2;
                // SingleHallOutput 0 selects double Hall and 1 selects single Hall.
                // ApplicationType 1 then checks the sensorless option independently of these two.
                rbDoubleHall.Checked = _Device[MotorDrive + "SingleHallOutput"].Value == 0;
                rbSingleHall.Checked = _Device[MotorDrive + "SingleHallOutput"].Value == 1;
                rbWithoutHall.Checked = _Device[MotorSpecification + "ApplicationType"].Value == 1;
                HallSensorless = rbWithoutHall.Checked;
                LimitSwitch = _Device[ReferenceModeSettings + "UseLimitSwitch"].Value;
                UpdateDirections();
                // These are the configured WifiSettings values, which btnApplyWifi_Click writes
                // back. They are combined the same way as the PeripherialStatus values in
                // FillWifiData, which are shown in separate text boxes.
                var address = _Device["WifiSettings.AddressHI"].Value * 0x10000 + _Device["WifiSettings.AddressLO"].Value;
                var netmask = _Device["WifiSettings.NetmaskHI"].Value * 0x10000 + _Device["WifiSettings.NetmaskLO"].Value;
                var gateway = _Device["WifiSettings.GatewayHI"].Value * 0x10000 + _Device["WifiSettings.GatewayLO"].Value;
                rbStaticIP.Checked = _Device["WifiSettings.ConnectionType"].Value == 1;
                chkWifi2.Checked = _Device["WifiSettings.WifiEnabled"].Value == 1;
                // SSID and PSK are read through Device properties, not indexed registers.
                txtSSID.Text = _Device.SSID;
                txtPSK.Text  = _Device.PSK;
                rbStaticIP.Checked = _Device["WifiSettings.ConnectionType"].Value == 1;
                rbDHCP.Checked = _Device["WifiSettings.ConnectionType"].Value == 0;
                txtIPAddress.Text = Device.ToAddr(address);
                txtNetMask.Text = Device.ToAddr(netmask);
                txtGateWay.Text = Device.ToAddr(gateway);
                // The port is copied only when it exceeds the control's Minimum. A stored value at
                // or below the minimum leaves the control as it was.
                if (_Device["WifiSettings.Port"].Value > nudServicePort.Minimum) nudServicePort.Value = _Device["WifiSettings.Port"].Value;
                FillWifiData();
      

                // Table-field keys are written for motor 1 and rewritten for the current motor.
                // With _CurrentMotor 3, "MotorSpecification.M1.UnitID" becomes
                // "MotorSpecification.M3.UnitID".
                foreach (var control in _TablefieldsControl)
                {
                    var fieldkey = control.FieldKey.Replace(".M1.","."+"M"+_CurrentMotor.ToString()+".");
                    var register = _Device[fieldkey];
                    // Distance registers are shown scaled by the transmission ratio, and
                    // HeightOffset registers also get the NormalModeSettings height offset.
                    // Several type checks can apply to one control because each is a separate if.
                    if (register.RegisterType == Device.RegisterTypes.Distance)
                    {
                        control.Ratio = TransmissionRatio;
                    }
                    
                    if (register.RegisterType == Device.RegisterTypes.HeightOffset)
                    {
                        control.Ratio = TransmissionRatio;
                        control.Offset = _Device[NormalModeSettings+"HeightOffset"].Value;
                    }
                    
                    if (register.RegisterType==Device.RegisterTypes.Important)
                    {
                        control.BoldText = true;
                    }
                    
                    control.Value = register.Value;
                }
                // PID keys use the "Mx" placeholder instead of ".M1.", so they get a different
                // replacement. Both the displayed value and OriginalValue are set from the device.
                foreach (var pid in _PIDs)
                {
                    var fieldKey = pid.FieldKey.Replace("Mx", "M" + _CurrentMotor.ToString());
                    var register = _Device[fieldKey];
                    pid.OriginalValue = register.Value;
                    pid.Value = register.Value;
                }
                txtControllerName.Text = _Device.ControllerName;
            }
            catch (Exception e)
            {
                _FireEvent = true;
            }
            
            // _FireEvent is set back to true whether the try block finishes or throws, so a failed
            // read does not leave the guarded handlers muted.
            _FireEvent = true;

        }
        /// <summary>
        /// Writes the static-IP, SSID, PSK, port and connection-type fields to the WifiSettings
        /// registers. It is the reverse of the Wi-Fi part of UpdateControls.
        /// </summary>
        private void btnApplyWifi_Click(object sender, EventArgs e)

        {
            // Device.ToInt turns the address text into a number. The result is held as long, so a
            // full 32-bit address fits without a sign problem before it is split.
            long address = Device.ToInt(txtIPAddress.Text);
            long netmask = Device.ToInt(txtNetMask.Text);
            long gateway = Device.ToInt(txtGateWay.Text);

            // The high register takes the top 16 bits and the low register the bottom 16:
            // 0x0A000001 gives HI 0x0A00 and LO 0x0001.
            _Device["WifiSettings.AddressHI"].Value = (ushort) (address  >> 16);
            _Device["WifiSettings.AddressLO"].Value = (ushort)(address & 0xffff);
            _Device["WifiSettings.NetmaskHI"].Value = (ushort)( netmask >> 16);
            _Device["WifiSettings.NetmaskLO"].Value = (ushort)(netmask & 0xffff);
            _Device["WifiSettings.GatewayHI"].Value = (ushort)( gateway >> 16);
            _Device["WifiSettings.GatewayLO"].Value = (ushort)( gateway & 0xffff);
            _Device["WifiSettings.ConnectionType"].Value = (ushort)(rbStaticIP.Checked?1:0);
            _Device.SSID = txtSSID.Text;
            _Device.PSK = txtPSK.Text;
            _Device["WifiSettings.Port"].Value = (ushort)nudServicePort.Value;
            // When the Wi-Fi box is checked, WifiEnabled is written 0 and then 1, so the register
            // passes through a change even if it already held 1. When it is unchecked, WifiEnabled
            // is not written here.
            if (chkWifi2.Checked)
            {
                _Device["WifiSettings.WifiEnabled"].Value=0;
                _Device["WifiSettings.WifiEnabled"].Value = 1;
            }



        }

        private void rbStaticIP_CheckedChanged(object sender, EventArgs e)
        {
            grpStatiIPSettings.Enabled = rbStaticIP.Checked;
        }
        /// <summary>
        /// Shared ValueChanged handler for slider controls. The slider value is truncated to ushort
        /// and written to each register the slider is bound to.
        /// </summary>
        private void Control_ValueChanged(object sender, System.EventArgs e)
        {
            var slider = sender as SliderControl;
            // A slider with a FieldKeys list writes every key exactly as listed, with no motor
            // substitution.
            if (slider.FieldKeys.Count>0)
            {
                foreach (var fieldKey in slider.FieldKeys)
                {
                    _Device[fieldKey].Value = (ushort)slider.Value;
                }
            }
            else
            {
                // A slider with only a FieldKey has its "Mx" placeholder replaced by the current
                // motor number.
                var fieldKey = slider.FieldKey.Replace("Mx", "M" + _CurrentMotor.ToString());
                _Device[fieldKey].Value = (ushort) slider.Value;
            }
        }

        /// <summary>
        /// Shared handler for numeric fields. It writes the field's value to its register for the
        /// current motor and reapplies the specification when needed.
        /// </summary>
        private void Field_ValueChanged(object sender, EventArgs e)
        {
            var numField = sender as NumericUpDownField;
            var fieldKey = numField.FieldKey.Replace(".M1.", "."+"M" + _CurrentMotor.ToString()+".");            
            // Negative values are clamped to 0 before the ushort cast, and any fraction is
            // truncated: -3 gives 0, and 12.7 gives 12.
            var scaled= (ushort)  (numField.Value < 0 ? 0 : numField.Value);
            // SelfDescriptor registers are written only after SystemControl.WriteEnabled has been
            // set to 1. This handler leaves it at 1 afterwards.
            if (fieldKey.StartsWith("SelfDescriptor"))
            {
                _Device["SystemControl.WriteEnabled"].Value = 1;
            }
                
            _Device[fieldKey].Value = scaled;
                
            // The key has already been rewritten to the current motor, so the cases list the
            // ReferenceSpeedTarget key for each of motors 1 to 4.
            switch (fieldKey)
            {
                case "MotorSpecification.M1."+"ReferenceSpeedTarget":
                case "MotorSpecification.M2." + "ReferenceSpeedTarget":
                case "MotorSpecification.M3." + "ReferenceSpeedTarget":
                case "MotorSpecification.M4." + "ReferenceSpeedTarget":
                     ApplySpecification();
                    break;

            }

            

            
            // The register is written a second time after any ApplySpecification call. SaveValue
            // is then called on the field.
            _Device[fieldKey].Value = scaled;
            numField.SaveValue();
            
            // On the motor-specific settings step, ApplySpecification runs after every field
            // change, so it can run twice for a ReferenceSpeedTarget edit.
            if (CurrentStep == WizardSteps.MotorSpecificSettings) ApplySpecification();
        }

        /// <summary>
        /// Stores the drive and sense inversion flags based on the user's answer about which way
        /// the test move went. It returns false, and changes nothing, if no direction has been
        /// chosen.
        /// </summary>
        private bool HandleDirections()
        {

            if (!rbDirectionDown.Checked && !rbDirectionUp.Checked) return false;
            // PositionLow after the test move, compared below with _StartPosition, which the move
            // was started from.
            var curPos =     _Device[MotorDescriptor+"PositionLow"].Value;
                if 
                 (
                        (rbDirectionUp.Checked && _OurDirection == Device.Buttons.Down)
                     || (rbDirectionDown.Checked && _OurDirection == Device.Buttons.Up)

                  )
                {
                    // Flips the inversion that was in effect during the test move; a changed
                    // answer sets it again from that same value.
                    if (_InvertDriveDirection == 0) _Device[MotorDrive+"InvertDriveDirection"].Value = 1;
                    else _Device[MotorDrive+"InvertDriveDirection"].Value = 0;
                }
                else _Device[MotorDrive+"InvertDriveDirection"].Value = _InvertDriveDirection;
                // The sense inversion is flipped when the measured position disagrees with the
                // answer. For example, with _StartPosition 1000, curPos 900 and "up" chosen, the
                // position fell, so the value saved before the move is inverted.
                if ((_StartPosition > curPos && rbDirectionUp.Checked)
                    || (_StartPosition < curPos && rbDirectionDown.Checked))
                {
                    if (_InvertSenseDirection == 0) _Device[MotorDrive+"InvertSenseDirection"].Value = 1;
                    else _Device[MotorDrive+"InvertSenseDirection"].Value = 0;
                }
                else _Device[MotorDrive+"InvertSenseDirection"].Value = _InvertSenseDirection;
                // Ending the test sets _MoveDirectionFlag to true, so the next test move starts in
                // the Negative direction again.
                _Moving = false;
                _MoveDirectionFlag = true;
                
            
            return true;
        }
        /// <summary>
        /// Advances CurrentStep by one page for the Next button, doing the step-specific work
        /// first. It returns true only after the Basic step, and after DistanceSetup when no move
        /// is running. The only caller shown ignores the value.
        /// </summary>
        private bool WizardHandler()
        {
            switch (_CurrentStep)
            {
                case WizardSteps.Start:
                    CurrentStep = WizardSteps.GenericSettings;
                    break;
                case WizardSteps.GenericSettings:
                    CurrentStep = WizardSteps.Basic;
                    break;
                // Leaving the Basic page writes the limit-switch choice and applies the
                // specification before moving on to the direction test.
                case WizardSteps.Basic:
                    _Device[ReferenceModeSettings + "UseLimitSwitch"].Value = LimitSwitch;
                    ApplySpecification();
                    CurrentStep = WizardSteps.Directions;
                    return true;
                // If a test move has run but no direction has been picked, the wizard stays on
                // this page. Without a move, it goes on without touching the inversion flags.
                case WizardSteps.Directions:
                    if (_Moving && !HandleDirections())
                    {
                        break;
                    }
                    if (_HallSensorless)
                    {
                        CurrentStep = WizardSteps.SensorlessMode;
                    }
                    else
                    {
                        CurrentStep = WizardSteps.DistanceSetup;
                    }
                      return false;
                case WizardSteps.SensorlessMode:
                    CurrentStep = WizardSteps.MotorSpecificSettings;
                    break;
                // The ratio from nudTransmissionRatio is written before leaving. Both branches go
                // to ReferenceMode and differ only in the return value.
                case WizardSteps.DistanceSetup:
                    UpdateTMRatio();

                    if (!_Moving)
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

        /// <summary>
        /// The value returned by WizardHandler is not used here.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            WizardHandler();


        }

        /// <summary>
        /// Steps back through WizardSteps by numeric value, so this depends on the enum order. The
        /// Finish page goes back to AdjustmentsSettings.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (CurrentStep == WizardSteps.Finish) CurrentStep = WizardSteps.AdjustmentsSettings;
            else
            {
                if (_HallSensorless)
                {
                    // Sensorless setups jump from MotorSpecificSettings straight back to
                    // SensorlessMode. Every other page steps back by one.
                    if (CurrentStep == WizardSteps.MotorSpecificSettings) CurrentStep = WizardSteps.SensorlessMode;
                    else CurrentStep = CurrentStep - 1;
                }
                else
                {
                    // With Hall sensors the SensorlessMode page is skipped: a step whose
                    // predecessor is SensorlessMode goes back to Directions.
                    if (((int)CurrentStep - 1) == (int)WizardSteps.SensorlessMode) CurrentStep = WizardSteps.Directions;
                    else CurrentStep = CurrentStep - 1;
                }
            }
            
        }




        /// <summary>
        /// Starts one short test move for the direction check. _EnableMoveALittlebit blocks further
        /// presses until it is set again elsewhere, and the answer radios are cleared so the user
        /// must answer for this move.
        /// </summary>
        private void btnMoveALittleBit_MouseDown(object sender, MouseEventArgs e)
        {
            if (!_EnableMoveALittlebit) return;
            _Moving = true;
            // The inversions this move runs with; HandleDirections sets them from these values.
            _InvertDriveDirection = _Device[MotorDrive + "InvertDriveDirection"].Value;
            _InvertSenseDirection = _Device[MotorDrive + "InvertSenseDirection"].Value;
            
            // The position register is set to _StartPosition before the move. HandleDirections and
            // nudEndHeight_ValueChanged later measure movement from this value.
            _Device[MotorControl+"SetPosition"].Value = _StartPosition;
            rbDirectionUp.Checked = false;
            rbDirectionDown.Checked = false;
            btnNext.Enabled = false;
            // The direction alternates on each press. Negative is paired with the Up button and
            // Positive with Down, and the pair is stored in _OurDirection for HandleDirections to
            // compare against.
            if (_MoveDirectionFlag)
            {
                _Device[TestSettings+"Direction"].Value = (ushort)Device.Directions.Negative;
                _OurDirection = Device.Buttons.Up;
            }
            else
            {
                _Device[TestSettings+"Direction"].Value = (ushort)Device.Directions.Positive;
                _OurDirection = Device.Buttons.Down;
            }
            _MoveDirectionFlag = !_MoveDirectionFlag;
            _Device[MotorControl+"TimedCurrentMode"].Value = 75;
            grpDirections.Visible = true;
            _EnableMoveALittlebit = false;
            _MaskTimer.Start();
        }

        /// <summary>
        /// The reference run is started on press, and MotorMode is set to 0 on release.
        /// </summary>
        private void btnReferenceMode_MouseDown(object sender, MouseEventArgs e)
        {
            _Device[MotorControl+"StartReferenceRun"].Value=1;
        }
        private void btnReferenceMode_MouseUp(object sender, MouseEventArgs e)
        {

            _Device[MotorControl+"MotorMode"].Value = 0;
        }

        /// <summary>
        /// While the button is held, MotorMode 2 drives the motor in the Negative direction. This
        /// pairing matches "up" in the direction test. Next stays disabled until a height or ratio
        /// is entered.
        /// </summary>
        private void btnCurrentControlUp_MouseDown(object sender, MouseEventArgs e)
        {

            _Moving = true;
            btnNext.Enabled = false;
            _Device[TestSettings+"Direction"].Value = (ushort)Device.Directions.Negative;
            _Device[MotorControl+"MotorMode"].Value = 2;
        }

        /// <summary>
        /// Shared release handler: sets MotorMode to 0, then moves focus to the end-height field so
        /// the measured height can be typed in.
        /// </summary>
        private void btnCurrentControl_MouseUp(object sender, MouseEventArgs e)
        {
            _Device[MotorControl+"MotorMode"].Value = 0;
            nudEndHeight.Select();
            nudEndHeight.Focus();
        }

        private void btnCurrentControlDown_MouseDown(object sender, MouseEventArgs e)
        {
            _Moving = true;
            btnNext.Enabled = false;
            _Device[TestSettings+"Direction"].Value = (ushort)Device.Directions.Positive;
            _Device[MotorControl+"MotorMode"].Value = 2;
        }

        /// <summary>
        /// Writes the transmission ratio as the fraction PathRaw/PathLength, both 16-bit. The
        /// denominator starts at 1000 and shrinks so the numerator fits. For 12.5, PathRaw is 12500
        /// and PathLength is 1000. For 100, scale becomes about 655.35, giving PathRaw near 65535
        /// and PathLength 655, which is about 100.05.
        /// </summary>
        private void UpdateTMRatio()
        {
            double scale = 1000;
            if ((double)nudTransmissionRatio.Value * scale > 65535)
            {
                scale = scale/(((double)nudTransmissionRatio.Value * scale) / 65535);
            }

            _Device[NormalModeSettings+"PathRaw"].Value = (ushort)((double)nudTransmissionRatio.Value * scale);
            _Device[NormalModeSettings+"PathLength"].Value = (ushort) scale;
            ApplySpecification();
        }
        /// <summary>
        /// Derives the ratio as position counts moved per unit of height. Start 700, end 1200 and a
        /// move of 25000 counts from _StartPosition give 25000 / 500 = 50.000. If either difference
        /// is zero, Next is disabled instead.
        /// </summary>
        private void nudEndHeight_ValueChanged(object sender, EventArgs e)
        {
            var start = (ushort)nudStartHeight.Value;
            var end = (ushort)nudEndHeight.Value;
            var position = _Device[MotorDescriptor + "PositionLow"].Value;
            double deltaH = Math.Abs(end - start);
            double deltaP = Math.Abs(position - _StartPosition);
            if (deltaH != 0 && deltaP != 0)
            {
                btnNext.Enabled = true;
                // Setting the ratio control raises its ValueChanged event when the value differs,
                // and that handler writes the ratio to the device.
                nudTransmissionRatio.Value = (decimal)Math.Round(deltaP / deltaH, 3);
            }
            else
            {
                btnNext.Enabled = false;
            }
        }

        /// <summary>
        /// Any change to the ratio, typed or computed, is written to the device and enables Next.
        /// </summary>
        private void nudTransmissionRatio_ValueChanged(object sender, EventArgs e)

        {
            UpdateTMRatio();
            btnNext.Enabled = true;
        }

        
        /// <summary>
        /// Pressing Return writes the ratio. Any key release enables Next.
        /// </summary>
        private void nudEndHeight_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode== Keys.Return)
            {
                UpdateTMRatio();
            }
            btnNext.Enabled = true;
        }

        /// <summary>
        /// Ends the current test and sets the position register back to _StartPosition.
        /// </summary>
        private void nudStartHeight_ValueChanged(object sender, EventArgs e)
        {
            _Moving = false;
            _Device[MotorControl+"SetPosition"].Value = _StartPosition;

        }

        /// <summary>
        /// Receives register-change notifications from the device and updates the matching display
        /// for any of motors 1 to 4, not just the current one. Any exception is dropped so it never
        /// reaches the event source.
        /// </summary>
        private void _Device_RegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            try
            {
                switch (e.Name)
                {
                    case ("MotorDescriptor.M1.CurrentFeedback"):
                    case ("MotorDescriptor.M2.CurrentFeedback"):
                    case ("MotorDescriptor.M3.CurrentFeedback"):
                    case ("MotorDescriptor.M4.CurrentFeedback"):
                       
                        // The update runs later on the form's thread through BeginInvoke, and
                        // reads the register again at that time rather than using a value from the
                        // event.
                        this.BeginInvoke(new Action(() => { MotorCurrent = _Device[e.Name].Value; }));
                        break;
                    case ("MotorDescriptor.M1.Pwm"):
                    case ("MotorDescriptor.M2.Pwm"):
                    case ("MotorDescriptor.M3.Pwm"):
                    case ("MotorDescriptor.M4.Pwm"):
                        this.BeginInvoke(new Action(() => { MotorPWM = _Device[e.Name].Value; }));
                        break;

                    case ("MotorDescriptor.M1.ScaledPosition"):
                    case ("MotorDescriptor.M2.ScaledPosition"):
                    case ("MotorDescriptor.M3.ScaledPosition"):
                    case ("MotorDescriptor.M4.ScaledPosition"):
                        
                        this.BeginInvoke(new Action(() => { Position = _Device[e.Name].Value; }));
                        break;
                    case ("MotorDescriptor.M1.ScaledSpeed"):
                    case ("MotorDescriptor.M2.ScaledSpeed"):
                    case ("MotorDescriptor.M3.ScaledSpeed"):
                    case ("MotorDescriptor.M4.ScaledSpeed"):
                        this.BeginInvoke(new Action(() => { Speed = _Device[e.Name].Value; }));
                        break;
                    case ("MotorDescriptor.M1.MotorPower"):
                    case ("MotorDescriptor.M2.MotorPower"):
                    case ("MotorDescriptor.M3.MotorPower"):
                    case ("MotorDescriptor.M4.MotorPower"):
                        this.BeginInvoke(new Action(() => { Power = _Device[e.Name].Value; }));
                        break;
                    case ("MotorDescriptor.M1.I2t"):
                    case ("MotorDescriptor.M2.I2t"):
                    case ("MotorDescriptor.M3.I2t"):
                    case ("MotorDescriptor.M4.I2t"):
                        this.BeginInvoke(new Action(() => { I2t = _Device[e.Name].Value; }));
                        break;
                    case ("MoveStatus.M1.ChannelState"):
                    case ("MoveStatus.M2.ChannelState"):
                    case ("MoveStatus.M3.ChannelState"):
                    case ("MoveStatus.M4.ChannelState"):
                        this.BeginInvoke(new Action(() => { LogicState = _Device[e.Name].Value; }));
                        break;
                    // SystemStatus.ErrorType updates the same LogicState display as the
                    // channel-state registers.
                    case ("SystemStatus.ErrorType"):
                        this.BeginInvoke(new Action(() => { LogicState = _Device[e.Name].Value; }));
                        break;
                    case ("MoveStatus.M1.ReferenceModeState"):
                    case ("MoveStatus.M2.ReferenceModeState"):
                    case ("MoveStatus.M3.ReferenceModeState"):
                    case ("MoveStatus.M4.ReferenceModeState"):
                        this.BeginInvoke(new Action(() => { ReferenceModeState = _Device[e.Name].Value; }));
                        break;
                    case ("MoveStatus.M1.ChannelMode"):
                    case ("MoveStatus.M2.ChannelMode"):
                    case ("MoveStatus.M3.ChannelMode"):
                    case ("MoveStatus.M4.ChannelMode"):
                        this.BeginInvoke(new Action(() => { ChannelMode = _Device[e.Name].Value; }));
                        break;


                    // A change to any half of the status address, netmask or gateway refreshes all
                    // three DHCP fields.
                    case ("PeripherialStatus.WifiAddressHI"):
                    case("PeripherialStatus.WifiAddressLO"):
                    case("PeripherialStatus.WifiNetmaskHI"):
                    case("PeripherialStatus.WifiNetmaskLO"):
                    case("PeripherialStatus.WifiGatewayHI"):
                    case("PeripherialStatus.WifiGatewayLO"):
                        this.BeginInvoke(new Action(() =>FillWifiData()));
                        break;

                    case ("MotorStatus.M1.DynamicOverCurrentLevel"):
                    case ("MotorStatus.M2.DynamicOverCurrentLevel"):
                    case ("MotorStatus.M3.DynamicOverCurrentLevel"):
                    case ("MotorStatus.M4.DynamicOverCurrentLevel"):
                        // The label shows the current motor's level no matter which motor's
                        // register raised the event.
                        this.BeginInvoke(new Action(() => { lblOC.Text = _Device[MotorStatus+"DynamicOverCurrentLevel"].Value.ToString(); }));
                        break;

                }
            }
            catch (Exception)
            {
                
                
            }
        }

        /// <summary>
        /// Closes the companion level form and unsubscribes from register changes, so no more
        /// BeginInvoke calls target this form.
        /// </summary>
        private void WizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_LevelForm!=null)
            {
                _LevelForm.Close();
                _LevelForm = null;
            }
            if (_Device!=null) _Device.RegisterChanged -= _Device_RegisterChanged;
        }

        /// <summary>
        /// Clearing _ApplyChanges makes a later Cancel quit without asking to save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _ApplyChanges = false;
            _Device["SystemControl.Save"].Value = (ushort)Device.NVMActions.Save;
        }

        private void rbDirection_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDirectionDown.Checked || rbDirectionUp.Checked)
            {
                HandleDirections();
                btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// Each tab's Tag must hold the name of a WizardSteps member, since Enum.Parse turns it
        /// into CurrentStep.
        /// </summary>
        private void wizardTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            var step = mainTab.SelectedTab.Tag.ToString();
            CurrentStep = (WizardSteps)Enum.Parse(typeof(WizardSteps), step);
        }

        /// <summary>
        /// A modal wizard is closed by setting DialogResult; a modeless one is closed with Close.
        /// </summary>
        private void QuitWizard(DialogResult result)
        {
            if (Modal) DialogResult = result;
            else Close();
        }
        /// <summary>
        /// With no pending changes, Cancel quits at once. Otherwise Yes saves to non-volatile
        /// memory and quits, No quits without saving, and Cancel keeps the wizard open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!_ApplyChanges)
            {
                QuitWizard(DialogResult.OK);

            }
            else
            {
                var res = MessageBox.Show("Save settings?", "Quit wizard", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res== DialogResult.Yes)
                {
                    _Device["SystemControl.Save"].Value = (ushort)Device.NVMActions.Save;
                    QuitWizard(DialogResult.OK);
                }
                if (res == DialogResult.No)
                {
                    QuitWizard(DialogResult.OK);
                }
                if (res == DialogResult.Cancel)
                {
                }

                
            }
        }

        /// <summary>
        /// Same Tag-to-step mapping as wizardTab_SelectedIndexChanged, run from the Selecting
        /// event.
        /// </summary>
        private void wizardTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            var step = mainTab.SelectedTab.Tag.ToString();
            CurrentStep = (WizardSteps)Enum.Parse(typeof(WizardSteps), step);
        }

        /// <summary>
        /// Calls Restore on every PID entry filled by UpdateControls.
        /// </summary>
        private void btnRestoreAll_Click(object sender, EventArgs e)
        {
            _PIDs.ForEach(p => p.Restore());
        }
        /// <summary>
        /// MotorMode is set to 6 for every button. KeyboardCommand receives the button's numeric
        /// value only for Down, Up and Stop.
        /// </summary>
        private void simpleUpDown_ButtonEvent(Device.Buttons button)
        {
            _Device[MotorControl+"MotorMode"].Value = 6;
            switch (button)
            {
                case Device.Buttons.Down:
                  
                    _Device["KeyboardParameters.KeyboardCommand"].Value =(ushort)button;
                    break;
                case Device.Buttons.Up:
                    _Device["KeyboardParameters.KeyboardCommand"].Value = (ushort)button;
                    break;
                case Device.Buttons.Stop:
                    _Device["KeyboardParameters.KeyboardCommand"].Value = (ushort)button;
                    break;
            }

        }

        /// <summary>
        /// Commands from the control use the "Mx" placeholder, filled from CurrentMotorNumberText.
        /// </summary>
        private void simpleUpDown1_CommandEvent(string command, UInt16 value)
        {
            _Device[command.Replace("Mx",CurrentMotorNumberText)].Value = value;
        }

        /// <summary>
        /// Saves the device to non-volatile memory, asks for metadata, and writes the vendor fields
        /// with a second save. It then stores the configuration and metadata in a .lmc file chosen
        /// by the user.
        /// </summary>
        private void btnSaveTofile_Click(object sender, EventArgs e)
        {
            var config = new DeviceConfiguration();
            config.Device = _Device;
            var form  = new DeviceMetadataForm();
            form.VendorProductID = _Device["SelfDescriptor.VendorProductID"].Value;
            form.VendorParam1 = _Device["SelfDescriptor.VendorParam1"].Value;
            form.VendorParam2 = _Device["SelfDescriptor.VendorParam2"].Value;
            
            // This first save runs before the metadata dialog, so it takes effect even if the
            // dialog is cancelled.
            _Device["SystemControl.Save"].Value = (ushort)Device.NVMActions.Save;
                            
            // Default file name from the current time, such as Config_20240101_120000.lmc. It is
            // replaced when an article number is given.
            var fileName = "Config_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".lmc";
            if (form.ShowDialog()==DialogResult.OK)
            {
                // The three SelfDescriptor writes are enclosed by WriteEnabled 1 and 0, then saved
                // to non-volatile memory.
                _Device["SystemControl.WriteEnabled"].Value = 1;
                _Device["SelfDescriptor.VendorProductID"].Value = form.VendorProductID;
                _Device["SelfDescriptor.VendorParam1"].Value = form.VendorParam1;
                _Device["SelfDescriptor.VendorParam2"].Value = form.VendorParam2;
                _Device["SystemControl.WriteEnabled"].Value = 0;
                _ApplyChanges = false;
                _Device["SystemControl.Save"].Value = (ushort)Device.NVMActions.Save;
                config.Metadata.ArticleNumber= form.ArticleNumber;
                config.Metadata.Customer= form.Customer;
                config.Metadata.TableType= form.TableType;
                config.Metadata.Remark= form.Remark;
                config.Metadata.VendorProductID = form.VendorProductID;
                config.Metadata.VendorParam1 = form.VendorParam1;
                config.Metadata.VendorParam2 = form.VendorParam2;
                // Characters not allowed in file names become underscores, so article number
                // "AB/12" gives "AB_12.lmc".
                if (config.Metadata.ArticleNumber != "")
                {
                    fileName = config.Metadata.ArticleNumber;
                    foreach ( char c in Path.GetInvalidFileNameChars())
                        {
                        fileName = fileName.Replace(c,'_');
                    }
                    fileName += ".lmc";
                }
                var dlg = new System.Windows.Forms.SaveFileDialog();
                if (_InitialDirectory != "") dlg.InitialDirectory = _InitialDirectory;
                dlg.FileName = fileName;
                dlg.Title = "Save settings";

                dlg.DefaultExt = "lmc";
                dlg.Filter = "LMC Config file (.lmc)|*.lmc";
                var res = dlg.ShowDialog();
                // Cancelling the file dialog skips only the file write. The device writes and
                // saves above have already happened.
                if (res != DialogResult.OK) return;
                config.Save(dlg.FileName);
            }
        }

        /// <summary>
        /// Shared handler for the Bluetooth and Wi-Fi check boxes, chosen by the box's Tag. Turning
        /// one on turns the other off on the device, so at most one of them is enabled by this
        /// handler.
        /// </summary>
        private void BTorWifi(object sender, EventArgs e)
        {
            try
            {

                // Clearing _FireEvent while writing stops nested change events from running this
                // handler again.
                if (!_FireEvent) return;
                _FireEvent = false;
                var checkBox = sender as CheckBox;
                var tag = checkBox.Tag.ToString();
                switch (tag)
                {
                    case "GenericSettings.EnableBluetooth":
                        if (checkBox.Checked)
                        {
                            _Device["WifiSettings.WifiEnabled"].Value = 0;
                            _Device["GenericSettings.EnableBluetooth"].Value = 1;
                        }
                        else
                        {
                            _Device["GenericSettings.EnableBluetooth"].Value = 0;
                        }
                        break;
                    case "WifiSettings.WifiEnabled":
                        if (checkBox.Checked)
                        {
                            _Device["GenericSettings.EnableBluetooth"].Value = 0;
                            _Device["WifiSettings.WifiEnabled"].Value = 1;
                        }
                        else
                        {
                            _Device["WifiSettings.WifiEnabled"].Value = 0;
                        }
                        break;
                }
                _FireEvent = true;
            }
            catch (Exception)
            {

                // _FireEvent is restored after a failure too, so one error does not turn off the
                // guarded handlers.
                _FireEvent = true;
            }

        }

        /// <summary>
        /// Ignored while UpdateControls fills the form. A limit-switch change always clears
        /// UseEndSwitch.
        /// </summary>
        private void LimitSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (!_FireEvent) return;
            _Device[ReferenceModeSettings + "UseLimitSwitch"].Value = LimitSwitch;
            _Device[ReferenceModeSettings + "UseEndSwitch"].Value = 0;
        }

        /// <summary>
        /// This handler is not guarded by _FireEvent. It always clears UseLimitSwitch and sets
        /// UseEndSwitch from the radio.
        /// </summary>
        private void rbEndSwitch_CheckedChanged(object sender, EventArgs e)
        {
            _Device[ReferenceModeSettings + "UseLimitSwitch"].Value = 0;
            _Device[ReferenceModeSettings + "UseEndSwitch"].Value = (ushort)(rbEndSwitch.Checked ? 1 : 0);
            
        }

        private void btnSound_Click(object sender, EventArgs e)
        {
           _Device["SystemControl.PlayMusic"].Value = 3;
        }

        /// <summary>
        /// Shared click handler for the unit radios. Unit is set from whichever radio is checked.
        /// </summary>
        private void rbUnitMM_Click(object sender, EventArgs e)
        {
            if (rbUnitMM.Checked) Unit = Device.Units.Millimeter;
            if (rbUnitInch.Checked) Unit = Device.Units.Inch;
            if (rbUnitDegree.Checked) Unit = Device.Units.Degree;
        }

        /// <summary>
        /// Writes the precision index 0, 1 or 2, matching what UpdateControls reads.
        /// </summary>
        private void rbPrecision0_Click(object sender, EventArgs e)
        {
            if (rbPrecision0.Checked) _Device[MotorSpecification + "UnitPrecision"].Value = 0;
            if (rbPrecision1.Checked) _Device[MotorSpecification + "UnitPrecision"].Value = 1;
            if (rbPrecision2.Checked) _Device[MotorSpecification + "UnitPrecision"].Value = 2;
        }

        /// <summary>
        /// Trackbar positions start at 1, so position 1 selects preset index 0. UpdateControls then
        /// reloads the form from the changed registers.
        /// </summary>
        private void tbReferenceStrong_ValueChanged(object sender, EventArgs e)
        {
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedReferenceModeSettings[tbReferenceStrong.Value-1],CurrentMotor);
            UpdateControls();
        }

        /// <summary>
        /// This trackbar and tbTMStrong apply the same normal-mode presets. _FireEvent stays false
        /// while the other trackbar is moved to match, so the preset is not applied twice.
        /// </summary>
        private void tbNormalmodeStrong_ValueChanged(object sender, EventArgs e)
        {
            if (!_FireEvent ) return;
            _FireEvent = false;
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedNormalModeSettings[tbNormalmodeStrong.Value-1],CurrentMotor);
            // The label shows the Value of the last entry in the selected preset's Values.
            lblNormalCurrent.Text = Device.PredefinedNormalModeSettings[tbNormalmodeStrong.Value - 1].Values.Last().Value.ToString();
            tbTMStrong.Value = tbNormalmodeStrong.Value;
            _FireEvent = true;
        }

        /// <summary>
        /// Mirror of tbNormalmodeStrong_ValueChanged, with the two trackbars swapped.
        /// </summary>
        private void tbTMStrong_ValueChanged(object sender, EventArgs e)
        {
            if (!_FireEvent ) return;
            _FireEvent = false;
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedNormalModeSettings[tbTMStrong.Value - 1], CurrentMotor);
            lblNormalCurrent.Text = Device.PredefinedNormalModeSettings[tbTMStrong.Value - 1].Values.Last().Value.ToString();
            tbNormalmodeStrong.Value = tbTMStrong.Value;
            _FireEvent = true;
        }

        private void btnNewConfiguration_Click(object sender, EventArgs e)
        {
            // Loads the software defaults, then applies the first reference-mode and normal-mode
            // presets to motors 1 to 4.
            _Device["SystemControl.LoadSoftwareDefault"].Value = 1;
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedReferenceModeSettings[0],1);
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedReferenceModeSettings[0],2);
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedReferenceModeSettings[0],3);
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedReferenceModeSettings[0],4);
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedNormalModeSettings[0],1);
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedNormalModeSettings[0],2);
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedNormalModeSettings[0],3);
            Device.ApplyPredefinedSettings(_Device, Device.PredefinedNormalModeSettings[0],4);
        }

        private void btnSave2_Click(object sender, EventArgs e)
        {
            _ApplyChanges = false;
            _Device["SystemControl.Save"].Value = (ushort)Device.NVMActions.Save;

        }

        /// <summary>
        /// Combo index 0 unpairs using CurrentMotor - 1 (motor 1 sends 0), while indexes 1 and 2
        /// send BLE commands 4 and 5. Any other index, including no selection, writes nothing.
        /// </summary>
        private void btnBTStuff_Click(object sender, EventArgs e)
        {
            switch (cmbBTCommands.SelectedIndex)
            {
                case 0:
                    _Device["SystemControl.BLEUnPair"].Value = (ushort)(CurrentMotor-1);
                    break;
                case 1:
                    _Device["SystemControl.BLECommand"].Value = 4;
                    break;
                case 2:
                    _Device["SystemControl.BLECommand"].Value = 5;
                    break;

            }
            
        }
    }






  
}
