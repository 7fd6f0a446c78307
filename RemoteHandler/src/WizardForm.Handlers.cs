/*
 * Turns the wizard form's user input into writes on the device's named registers, and turns
 * register-change notifications back into labels and form properties. Height calibration runs in
 * order. Changing the start height resets the device position to 32000 and enables the end height.
 * The jog buttons then move all four motors in speed test mode. The end height then yields a
 * transmission ratio, which UpdateTMRatio splits into PathRaw and PathLength. Table geometry
 * inputs rewrite mechanical registers, recompute and clamp the user height limits, then call
 * ApplySpecification. Most value handlers return early while the shared _FireEvent flag is false,
 * so code can set controls without writing registers back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static RemoteHandler.LTCDevice.Register;


namespace RemoteHandler
{
    using Buttons = Device.Buttons;

    public partial class WizardForm : Form
    {
        // React on pressing the start movement button and set the last requests for moving
        private void btnCurrentControlUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Marks a move in progress and blocks Next until a new end height is entered. All four
            // motor directions are written before the mode register, so they are already set when
            // speed test mode starts.
            _Moving = true;
            btnNext.Enabled = false;
            _Device["TestSettings.Motor1.Direction"].Value = (ushort)Device.Directions.Negative;
            _Device["TestSettings.Motor2.Direction"].Value = (ushort)Device.Directions.Negative;
            _Device["TestSettings.Motor3.Direction"].Value = (ushort)Device.Directions.Negative;
            _Device["TestSettings.Motor4.Direction"].Value = (ushort)Device.Directions.Negative;
            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.SpeedTestMode;
        }

        // React on releasing the start movement button
        private void btnCurrentControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Both jog buttons share this release handler, and writing Idle ends the movement.
            // Focus moves to the end height box so the user can type the reached height and press
            // Return, which nudEndHeight_KeyUp handles.
            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.Idle;
            nudEndHeight.Select();
            nudEndHeight.Focus();
        }

        // Handle pressing the down movement button and set the last requests for moving
        private void btnCurrentControlDown_MouseDown(object sender, MouseEventArgs e)
        {
            // Same steps as the up handler, with every motor set to Positive instead of Negative.
            _Moving = true;
            btnNext.Enabled = false;
            _Device["TestSettings.Motor1.Direction"].Value = (ushort)Device.Directions.Positive;
            _Device["TestSettings.Motor2.Direction"].Value = (ushort)Device.Directions.Positive;
            _Device["TestSettings.Motor3.Direction"].Value = (ushort)Device.Directions.Positive;
            _Device["TestSettings.Motor4.Direction"].Value = (ushort)Device.Directions.Positive;
            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.SpeedTestMode;
        }

        // Handle input in end height nudSpinner
        private void nudEndHeight_ValueChanged(object sender, EventArgs e)
        {
            // The ratio is raw position counts per unit of height. The start position was set to
            // 32000 when the start height changed, so the counts travelled are the distance of
            // Motor1's actual position from 32000. Example: start 600, end 1000 and position 36000
            // give 4000 / 400 = 10.000.
            ushort StartHeight = (ushort)nudStartHeight.Value;
            ushort EndHeight = (ushort)nudEndHeight.Value;
            ushort position = _Device["MotorDescriptor.Motor1.ActualPosition"].Value;

            // The ushort operands are promoted to int before subtracting, so Math.Abs gets a
            // signed difference and moving either way yields a positive length.
            double RealLength = Math.Abs(EndHeight - StartHeight);
            double BitLength = Math.Abs(position - 32000);

            // Zero in either value would make the ratio 0 or infinite, and a double infinity cast
            // to decimal throws OverflowException. In that case Next stays disabled and the ratio
            // is left unchanged.
            if (RealLength == 0 || BitLength == 0)
            {
                btnNext.Enabled = false;
                return;
            }

            btnNext.Enabled = true;
            // Setting the ratio control raises nudTransmissionRatio_ValueChanged when the rounded
            // value differs, and that handler writes the path registers through UpdateTMRatio. A
            // value outside the control's Minimum or Maximum makes the assignment throw.
            nudTransmissionRatio.Value = (decimal)Math.Round(BitLength / RealLength, 3);
        }

        // Update transmission ratio and path based on user input
        private void nudTransmissionRatio_ValueChanged(object sender, EventArgs e)
        {
            // Any ratio change, typed or computed, is pushed to the device at once.
            UpdateTMRatio();
            btnNext.Enabled = true;
        }

        // Update transmission ratio and path based on user end height input change and return
        private void nudEndHeight_KeyUp(object sender, KeyEventArgs e)
        {
            // Return re-applies the ratio even when the end height did not change, since
            // ValueChanged fires only on a change. Next is enabled after any key release.
            if (e.KeyCode == Keys.Return)
            {
                UpdateTMRatio();
            }
            btnNext.Enabled = true;
        }

        // Update transmission ratio and path based on user input change and return
        private void NudTMRHeight_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A second way to calibrate, against an absolute height: the raw position is
                // divided by the distance between the entered height and the height offset, with
                // no subtraction of 32000. Example: position 20000, height 800 and offset 600 give
                // 20000 / 200 = 100.000.
                decimal Pos = (decimal)_Device["MotorDescriptor.Motor1.ActualPosition"].Value;
                decimal Delta = Math.Abs(nudTMRHeight.Value - nudHeightOffset.Value);

                // Decimal division by zero throws, so a zero distance leaves the ratio unchanged.
                // A zero position would give a ratio of 0 and is skipped too.
                if (Delta == 0 || Pos == 0)
                {
                    btnNext.Enabled = false;
                }
                else
                {
                    btnNext.Enabled = true;
                    nudTransmissionRatio.Value = Math.Round(Pos / Delta, 3);
                }
                // Called here as well as through the ratio control's ValueChanged, so the path
                // registers are written even when the computed ratio equals the current one.
                UpdateTMRatio();
            }
            btnNext.Enabled = true;
        }

        // React on save start height and set the first requests for calculating the transmission ratio
        private void nudStartHeight_ValueChanged(object sender, EventArgs e)
        {
            // Changing the start height restarts calibration. The position register is set to
            // 32000, which is the reference nudEndHeight_ValueChanged measures travel from, and
            // only then is the end height enabled.
            _Moving = false;
            _StartPosition = 32000;
            _Device["SystemControl.SetPosition"].Value = _StartPosition;
            nudEndHeight.Enabled = true;
        }

        // React on registerchanges and update the display with the new information
        private void _Device_RegisterChanged(object sender, RegisterChangedEventArgs e)
        {
            // Each case queues its work with BeginInvoke, so controls and form properties are
            // touched on the UI thread. Most queued actions read _Device[e.Name] when they run, so
            // they show the register's value at that moment rather than at notification. The catch
            // only sees exceptions raised while queuing, such as BeginInvoke failing before the
            // window handle exists. Exceptions inside the queued actions surface later on the UI
            // thread.
            try
            {
                // Filled only for the safety input, and before queuing, so the closure captures
                // the finished text.
                var stringvalue = string.Empty;

                switch (e.Name)
                {
                    case "SelfDescriptor.ConfigIndex":
                        BeginInvoke(new Action(() =>
                        {
                            UpdateControls();
                        }));
                        break;

                    case "MotorDescriptor.Motor1.ActualSpeed":
                        BeginInvoke(new Action(() =>
                        {
                            // RawSpeed2Real converts the raw register value to a real speed; all
                            // four motor cases pass 1 as the second argument.
                            SpeedM1 = _Device.RawSpeed2Real(_Device[e.Name].Value, 1);
                        }));
                        break;

                    case "MotorDescriptor.Motor2.ActualSpeed":
                        BeginInvoke(new Action(() =>
                        {
                            SpeedM2 = _Device.RawSpeed2Real(_Device[e.Name].Value, 1);
                        }));
                        break;

                    case "MotorDescriptor.Motor3.ActualSpeed":
                        BeginInvoke(new Action(() =>
                        {
                            SpeedM3 = _Device.RawSpeed2Real(_Device[e.Name].Value, 1);
                        }));
                        break;

                    case "MotorDescriptor.Motor4.ActualSpeed":
                        BeginInvoke(new Action(() =>
                        {
                            SpeedM4 = _Device.RawSpeed2Real(_Device[e.Name].Value, 1);
                        }));
                        break;

                    case "MotorDescriptor.Motor1.ActualMotorPower":
                        BeginInvoke(new Action(() =>
                        {
                            // Power, current and I2t values are stored raw, without the conversion
                            // the speeds get.
                            PowerM1 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor2.ActualMotorPower":
                        BeginInvoke(new Action(() =>
                        {
                            PowerM2 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor3.ActualMotorPower":
                        BeginInvoke(new Action(() =>
                        {
                            PowerM3 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor4.ActualMotorPower":
                        BeginInvoke(new Action(() =>
                        {
                            PowerM4 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor1.CurrentFeedback":
                        BeginInvoke(new Action(() =>
                        {
                            CurrentM1 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor2.CurrentFeedback":
                        BeginInvoke(new Action(() =>
                        {
                            CurrentM2 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor3.CurrentFeedback":
                        BeginInvoke(new Action(() =>
                        {
                            CurrentM3 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor4.CurrentFeedback":
                        BeginInvoke(new Action(() =>
                        {
                            CurrentM4 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor1.I2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tM1 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor2.I2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tM2 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor3.I2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tM3 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.Motor4.I2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tM4 = _Device[e.Name].Value;
                        }));
                        break;

                    case "HardwareStatus.PCBI2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tPS = _Device[e.Name].Value;
                        }));
                        break;

                    case "SystemStatus.LogicState":
                        BeginInvoke(new Action(() =>
                        {
                            LogicState = _Device[e.Name].Value;
                        }));
                        break;

                    case "SystemStatus.ErrorType":
                        BeginInvoke(new Action(() =>
                        {
                            // An error type change re-reads the logic state register instead of
                            // the error type, so LogicState is refreshed whenever either register
                            // changes.
                            LogicState = _Device["SystemStatus.LogicState"].Value;
                        }));
                        break;

                    case "SystemControl.SystemMode":
                        BeginInvoke(new Action(() =>
                        {
                            SystemMode = _Device[e.Name].Value;
                        }));
                        break;

                    case "Keyboard.PositionInfo":
                        BeginInvoke(new Action(() =>
                        {
                            Position = _Device[e.Name].Value;
                        }));
                        break;

                    case "PeripherialStatus.WifiAddressHI":
                    case "PeripherialStatus.WifiAddressLO":
                    case "PeripherialStatus.WifiNetmaskHI":
                    case "PeripherialStatus.WifiNetmaskLO":
                    case "PeripherialStatus.WifiGatewayHI":
                    case "PeripherialStatus.WifiGatewayLO":
                        BeginInvoke(new Action(() =>
                        {
                            // Any of the six address, netmask or gateway halves triggers a full
                            // refresh through FillWifiData, so a value split across HI and LO
                            // registers is redrawn after each half arrives.
                            FillWifiData();
                        }));
                        break;

                    case "PeripherialStatus.VelocityLevel_X":
                        BeginInvoke(new Action(() =>
                        {
                            // The three velocity levels are shown raw, one label per axis.
                            lblGyroX.Text = _Device["PeripherialStatus.VelocityLevel_X"].Value.ToString();
                        }));
                        break;

                    case "PeripherialStatus.VelocityLevel_Y":
                        BeginInvoke(new Action(() =>
                        {
                            lblGyroY.Text = _Device["PeripherialStatus.VelocityLevel_Y"].Value.ToString();
                        }));
                        break;

                    case "PeripherialStatus.VelocityLevel_Z":
                        BeginInvoke(new Action(() =>
                        {
                            lblGyroZ.Text = _Device["PeripherialStatus.VelocityLevel_Z"].Value.ToString();
                        }));
                        break;

                    case "PeripherialStatus.DynamicOverCurrentLevelM1":
                        BeginInvoke(new Action(() =>
                        {
                            // Over current levels are shown raw, one label per motor.
                            lblOCM1.Text = _Device["PeripherialStatus.DynamicOverCurrentLevelM1"].Value.ToString();
                        }));
                        break;

                    case "PeripherialStatus.DynamicOverCurrentLevelM2":
                        BeginInvoke(new Action(() =>
                        {
                            lblOCM2.Text = _Device["PeripherialStatus.DynamicOverCurrentLevelM2"].Value.ToString();
                        }));
                        break;

                    case "PeripherialStatus.DynamicOverCurrentLevelM3":
                        BeginInvoke(new Action(() =>
                        {
                            lblOCM3.Text = _Device["PeripherialStatus.DynamicOverCurrentLevelM3"].Value.ToString();
                        }));
                        break;

                    case "PeripherialStatus.DynamicOverCurrentLevelM4":
                        BeginInvoke(new Action(() =>
                        {
                            lblOCM4.Text = _Device["PeripherialStatus.DynamicOverCurrentLevelM4"].Value.ToString();
                        }));
                        break;

                    case "PeripherialStatus.TiltLevel_X":
                        BeginInvoke(new Action(() =>
                        {
                            // Shown as the distance from 1000 in either direction, so raw 950 and
                            // raw 1050 both display 50.
                            lblTiltX.Text = Math.Abs(1000 - _Device["PeripherialStatus.TiltLevel_X"].Value).ToString();
                        }));
                        break;

                    case "PeripherialStatus.TiltLevel_Y":
                        BeginInvoke(new Action(() =>
                        {
                            lblTiltY.Text = Math.Abs(1000 - _Device["PeripherialStatus.TiltLevel_Y"].Value).ToString();
                        }));
                        break;

                    case "HardwareStatus.AnalogIO":
                        BeginInvoke(new Action(() =>
                        {
                            // Unlike most cases, this uses the value carried by the event,
                            // captured when the notification arrived.
                            lblAnalogInputLevel.Text = e.Value.ToString();
                        }));
                        break;
                        
                    case "HardwareStatus.SafetyInput":
                        // The raw value is cast to the SafetyInputLevels enum and displayed by its
                        // description text.
                        var state = (Device.SafetyInputLevels)e.Value;
                        stringvalue = EnumDescriptionTypeConverter.GetEnumDescription(state);
                        BeginInvoke(new Action(() =>
                        {
                            lblAnalogInputState.Text = stringvalue;
                        }));
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void WizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the level window and detaches both device handlers, so later notifications no
            // longer reach this closed form.
            if (_LevelForm != null) {
                _LevelForm.Close();
                _LevelForm = null;
            }

            if (_Device != null)
            {
                _Device.RegisterChanged -= _Device_RegisterChanged;

                if (_Device.Channel != null)
                    _Device.Channel.CommunicationStateChange -=
                        Channel_CommunicationStateChange;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Clearing _ApplyChanges makes Cancel close without asking to save.
            _ApplyChanges = false;
            // Requests a backup of the user settings on the device itself; nothing is written to a
            // file.
            _Device["SystemControl.UserSettingsAction"].Value = (ushort)Device.UserSettingsActions.Backup;
            MessageBox.Show("Configuration saved!", "Ready", MessageBoxButtons.OK,
                MessageBoxIcon.Information);

        }

        /// <summary>
        /// Sets both user limits in the runtime data store to the widest range the mechanical
        /// registers allow. CheckUserLimits then clamps them with the same formulas and sends them.
        /// </summary>
        private void UserHeightHandler()
        {
            // Parameter sets 10 and above have separate top and bottom margins, and their high
            // limit includes the offset. For example, offset 600, bottom margin 10, high limit 700
            // and top margin 15 give user limits 610 to 1285. Older sets use one margin for both
            // limits, and the high limit also includes the offset.
            if (_Device.ParameterSetID >= 10) {
                _Device.RuntimeDataStore["UserSettings.UserLowLimitPosition"] =
                           (ushort)(_Device["NormalModeSettings.HeightOffset"].Value +
                           _Device["TableSpecification.MechanicalMarginBottom"].Value);
                _Device.RuntimeDataStore["UserSettings.UserHighLimitPosition"] =
                    (ushort)(_Device["NormalModeSettings.HeightOffset"].Value +
                    _Device["TableSpecification.MechanicalHighLimitPosition"].Value -
                    _Device["TableSpecification.MechanicalMarginTop"].Value);
                return;
            }

                // The (ushort) casts are unchecked, so a sum above 65535 wraps around instead of
                // failing.
                _Device.RuntimeDataStore["UserSettings.UserLowLimitPosition"] =
                           (ushort)(_Device["NormalModeSettings.HeightOffset"].Value +
                           _Device["TableSpecification.MechanicalMargin"].Value);
                _Device.RuntimeDataStore["UserSettings.UserHighLimitPosition"] =
                    (ushort)(_Device["NormalModeSettings.HeightOffset"].Value +
                    _Device["TableSpecification.MechanicalHighLimitPosition"].Value -
                    _Device["TableSpecification.MechanicalMargin"].Value);
        }

        private void nudMaxTravel_ValueChanged(object sender, EventArgs e)
        {
            // Skips everything while _FireEvent is false, so code that fills the controls does not
            // write registers back.
            if (!_FireEvent) return;
            // The maximum is set first to keep the middle switch within travel; NumericUpDown
            // moves a Value above a new Maximum down to it.
            nudMiddleSwitchPosition.Maximum = nudMaxTravel.Value;
            // A Tag of "1" marks a middle switch position set by the user, and
            // nudMiddleSwitchPosition_ValueChanged sets it on any change. For a new setup without
            // such a value, the switch goes to half travel (650 gives 325) if that lies from
            // Minimum up to below Maximum.
            if (rbStartNew.Checked && nudMiddleSwitchPosition.Tag.ToString() != "1") {
                var halfTravel = (int)(nudMaxTravel.Value / 2);
                if ((decimal)halfTravel >= nudMiddleSwitchPosition.Minimum && (decimal)halfTravel < nudMiddleSwitchPosition.Maximum) {
                    nudMiddleSwitchPosition.Value = halfTravel;
                    // The Value assignment above runs the middle switch handler, which writes the
                    // reference position and sets Tag to 1. Resetting Tag to "0" afterwards keeps
                    // the automatic value from counting as a user choice.
                    nudMiddleSwitchPosition.Tag = "0";
                }
            }

            // The register is written before UserHeightHandler and CheckUserLimits, because both
            // read it back to recompute the user limits.
            _Device["TableSpecification.MechanicalHighLimitPosition"].Value =
                (ushort)nudMaxTravel.Value;
            lblSumTravel.Text = (nudMaxTravel.Value + nudHeightOffset.Value).ToString() + " mm from ground";
            UserHeightHandler();
            CheckUserLimits();

            ApplySpecification();
            UpdateControls();

        }

        private void nudHeightOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!_FireEvent) return;
            // Same sequence as the max travel handler: write the register, refresh both ground
            // height labels, recompute and clamp the user limits, then apply. Example: offset 600,
            // travel 700 and switch 325 show 1300 and 925 mm from ground.
            _Device["NormalModeSettings.HeightOffset"].Value =
                (ushort)nudHeightOffset.Value;
            lblSumTravel.Text = (nudMaxTravel.Value + nudHeightOffset.Value).ToString() + " mm from ground";
            lblLimitSwSum.Text = (nudMiddleSwitchPosition.Value + nudHeightOffset.Value).ToString() + " mm from ground";
            UserHeightHandler();
            CheckUserLimits();
            ApplySpecification();
            UpdateControls();
        }

        /// <summary>
        /// Recomputes the allowed range with the same formulas as UserHeightHandler, pulls the
        /// stored user limits back into it, then sends the runtime data to the device.
        /// </summary>
        private void CheckUserLimits() {
            int lowlimit = 0;
            int highlimit = 0;
            if (_Device.ParameterSetID >= 10) {
                lowlimit = _Device["NormalModeSettings.HeightOffset"].Value +
                           _Device["TableSpecification.MechanicalMarginBottom"].Value;
                highlimit = _Device["TableSpecification.MechanicalHighLimitPosition"].Value +
                    _Device["NormalModeSettings.HeightOffset"].Value -
                    _Device["TableSpecification.MechanicalMarginTop"].Value;
            } else {
                lowlimit = _Device["NormalModeSettings.HeightOffset"].Value +
                           _Device["TableSpecification.MechanicalMargin"].Value;
                highlimit = _Device["TableSpecification.MechanicalHighLimitPosition"].Value +
                    _Device["NormalModeSettings.HeightOffset"].Value -
                    _Device["TableSpecification.MechanicalMargin"].Value;
            }

            // A low limit outside the range goes to the range's bottom, and a high limit outside
            // it goes to the top. Example: with range 610 to 1285, a stored low of 1300 becomes
            // 610 and a stored high of 500 becomes 1285.
            if (_Device.RuntimeDataStore["UserSettings.UserLowLimitPosition"] < lowlimit) {
                _Device.RuntimeDataStore["UserSettings.UserLowLimitPosition"] = (ushort)lowlimit;
            }
            if (_Device.RuntimeDataStore["UserSettings.UserLowLimitPosition"] > highlimit) {
                _Device.RuntimeDataStore["UserSettings.UserLowLimitPosition"] = (ushort)lowlimit;
            }

            if (_Device.RuntimeDataStore["UserSettings.UserHighLimitPosition"] > highlimit) {
                _Device.RuntimeDataStore["UserSettings.UserHighLimitPosition"] = (ushort)highlimit;
            }
            if (_Device.RuntimeDataStore["UserSettings.UserHighLimitPosition"] < lowlimit) {
                _Device.RuntimeDataStore["UserSettings.UserHighLimitPosition"] = (ushort)highlimit;
            }
            ApplyRuntimeData();


        }

        private void nudMiddleSwitchPosition_ValueChanged(object sender, EventArgs e)
        {
            if (!_FireEvent) return;
            _Device["TableSpecification.ReferencePosition"].Value =
                (ushort)nudMiddleSwitchPosition.Value;
            lblLimitSwSum.Text = (nudMiddleSwitchPosition.Value + nudHeightOffset.Value).ToString() + " mm from ground";
            // Marks the position as user chosen, so nudMaxTravel_ValueChanged stops moving it to
            // half travel. The Tag becomes the int 1, whose ToString is "1".
            nudMiddleSwitchPosition.Tag = 1;
            ApplySpecification();
        }

        private void rbDirection_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button losing the check and the one gaining it, so
            // the work runs only when one of the two is selected.
            if (rbDirectionDown.Checked || rbDirectionUp.Checked)
            {
                CalculateDirections();
                UpdateDirections();
                btnNext.Enabled = true;
            }
        }

        private void wizardTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _OwnSelect is set while code changes the tab itself, so only user tab changes start
            // a wizard step. Each tab's Tag holds a WizardSteps name, and Enum.Parse throws if it
            // does not match.
            if (_OwnSelect) return;
            var TagName = mainTab.SelectedTab.Tag.ToString();
            var Step = (WizardSteps)Enum.Parse(typeof(WizardSteps), TagName);
            WizardHandler(Step);
        }

        private void wizardTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // User clicks on tabs are cancelled unless CanSelectTab allows them; code-driven
            // changes pass through.
            if (_OwnSelect || CanSelectTab) return;
            e.Cancel = true;
        }

        private void QuitWizard(DialogResult result)
        {
            // For a modal dialog, setting DialogResult closes it and returns the result to the
            // caller; a form shown with Show must be closed directly.
            if (Modal)
                DialogResult = result;
            else
                Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With no pending changes the wizard closes at once. Otherwise Yes saves to the device
            // first, No closes without saving, and Cancel leaves the wizard open.
            if (!_ApplyChanges) {
                QuitWizard(DialogResult.OK);
            } else {
                DialogResult result = MessageBox.Show("Save settings?", "Quit wizard", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) {
                    _Device.SaveSettings();
                    QuitWizard(DialogResult.OK);
                }
                if (result == DialogResult.No) {
                    QuitWizard(DialogResult.OK);
                }
                if (result == DialogResult.Cancel) {
                }
            }
        }

        private void btnRestoreAll_Click(object sender, EventArgs e)
        {
            // Calls Restore on each entry of _PIDs.
            _PIDs.ForEach(p => p.Restore());
        }

        private void nudMotorControlLoopCount_ValueChanged(object sender, EventArgs e)
        {
            if (!_FireEvent) return;
            // When SyncedVisible is false, the synced PWM option is hidden, unchecked and its
            // register written as 0, so a hidden setting cannot stay on.
            _Device["GenericSettings.MotorControlLoopCount"].Value =
                (ushort)nudMotorControlLoopCount.Value;
            chkSyncedPWM.Visible = SyncedVisible;
            if (!SyncedVisible) {
                chkSyncedPWM.Checked = false;
                _Device["GenericSettings.SyncedPwmDrive"].Value = 0;
            }
            ApplySpecification();
        }

        private void simpleUpDown_ButtonEvent(Buttons button)
        {
            // The Buttons value is sent as the raw key press code.
            _Device["Keyboard.PressEvent"].Value = (ushort)button;
        }

        private void btnSaveTofile_Click(object sender, EventArgs e)
        {
            // The configuration wraps the live device; its metadata is filled from the editor only
            // if the user confirms.
            var config = new DeviceConfiguration
            {
                Device = _Device
            };

            var metadataEditor = new DeviceMetadataForm();
            // The editor starts with the vendor IDs read from the device.
            metadataEditor.VendorProductID = _Device["SelfDescriptor.VendorProductID"].Value;
            metadataEditor.VendorParam1 = _Device["SelfDescriptor.VendorParam1"].Value;
            metadataEditor.VendorParam2 = _Device["SelfDescriptor.VendorParam2"].Value;

            //make backup on device
            _Device.SaveSettings();

            // Default name built from the current local time in the yyyyMMdd_HHmmss pattern; it is
            // used unless an article number is given.
            var filename = "Config_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".ltc";

            if (metadataEditor.ShowDialog() == DialogResult.OK) {

                // The vendor registers are written between enabling and disabling WriteEnabled.
                // The settings are then saved on the device, and _ApplyChanges is cleared so
                // Cancel will not prompt.
                _Device["SystemControl.WriteEnabled"].Value = 1;
                _Device["SelfDescriptor.VendorProductID"].Value = metadataEditor.VendorProductID;
                _Device["SelfDescriptor.VendorParam1"].Value = metadataEditor.VendorParam1;
                _Device["SelfDescriptor.VendorParam2"].Value = metadataEditor.VendorParam2;
                _Device["SystemControl.WriteEnabled"].Value = 0;
                _ApplyChanges = false;
                _Device.SaveSettings();


                //copy metadata
                config.Metadata.ArticleNumber = metadataEditor.ArticleNumber;
                config.Metadata.Customer = metadataEditor.Customer;
                config.Metadata.TableType = metadataEditor.TableType;
                config.Metadata.Remark = metadataEditor.Remark;
                config.Metadata.VendorProductID = metadataEditor.VendorProductID;
                config.Metadata.VendorParam1 = metadataEditor.VendorParam1;
                config.Metadata.VendorParam2 = metadataEditor.VendorParam2;

                // A non-empty article number replaces the timestamp name, with each character
                // invalid in file names turned into an underscore. For example, AB/12:3 becomes
                // AB_12_3.ltc on Windows.
                if (config.Metadata.ArticleNumber != "")
                {
                    filename = config.Metadata.ArticleNumber;
                    //remove invalid chars
                    foreach (var c in System.IO.Path.GetInvalidFileNameChars())
                    {
                        filename = filename.Replace(c, '_');
                    }

                    filename += ".ltc";
                }

                var sfd = new SaveFileDialog();
                if (_InitialDirectory != "") sfd.InitialDirectory = _InitialDirectory;
                sfd.FileName = filename;
                sfd.Title = "Save settings";
                sfd.DefaultExt = "ltc";
                sfd.Filter = "LTC Config file (.ltc)|*.ltc|LTC Config file (.xml)|*.xml";

                // Cancelling the save dialog writes no file, although the device settings have
                // already been saved.
                if (sfd.ShowDialog() != DialogResult.OK) return;
                config.Save(sfd.FileName);
            }
        }

        private void BTorWifi(object sender, EventArgs e)
        {
            try {
                // _FireEvent is cleared while the other checkbox is changed in code, so the
                // handlers that change raises return at once. The catch restores the flag so later
                // events are not blocked.
                if (!_FireEvent) return;
                _FireEvent = false;
                // sender is expected to be a CheckBox whose Tag names its register.
                var checkbox = sender as CheckBox;
                var tag = checkbox.Tag.ToString();

                switch (tag) {
                    //Handle bluetooth checkbox
                    case "GenericSettings.EnableBluetooth":
                        // Bluetooth and WiFi exclude each other: enabling one writes 0 to the
                        // other's register and unchecks its box. Disabling one only clears its own
                        // register.
                        if (checkbox.Checked) {
                            _Device["WifiSettings.WifiEnabled"].Value = 0;
                            _Device["GenericSettings.EnableBluetooth"].Value = 1;
                            chkWifi.Checked = false;
                            chkBluetooth.Checked = true;
                            grpBTTools.Visible = true;
                        } else {
                            _Device["GenericSettings.EnableBluetooth"].Value = 0;
                            grpBTTools.Visible = false;
                            chkBluetooth.Checked = false;
                        }
                        break;
                    //Handle wifi checkbox
                    case "WifiSettings.WifiEnabled":
                        if (checkbox.Checked) {
                            _Device["GenericSettings.EnableBluetooth"].Value = 0;
                            _Device["WifiSettings.WifiEnabled"].Value = 1;
                            chkBluetooth.Checked = false;
                            chkWifi.Checked = true;
                        } else {
                            _Device["WifiSettings.WifiEnabled"].Value = 0;
                            chkWifi.Checked = false;
                        }
                        break;
                }
                _FireEvent = true;
            } catch (Exception) {
                _FireEvent = true;

            }
        }

        private void ChkReferenceMenu_CheckedChanged(object sender, EventArgs e)
        {

            if (!_FireEvent) return;
            // Checked writes 2 and unchecked writes 0 to the menu register.
            var mnuValue = (ushort)(chkReferenceMenu.Checked ? 2 : 0);
            _Device["KeyboardSettings.DeactivateMenu"].Value = mnuValue;

        }

        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            try {
                if (!_FireEvent) return;

                // Generic handler: the checkbox Tag names the register, which receives 1 when
                // checked and 0 when not.
                var checkbox = sender as CheckBox;
                var tag = checkbox.Tag.ToString();

                var value = (ushort)(checkbox.Checked ? 1 : 0);
                _Device[tag].Value = value;
                ApplySpecification();
            } catch (Exception) {


            }
        }

        private void RadioButton_Click(object sender, EventArgs e)
        {
            try {
                if (!_FireEvent) return;
                var radiobutton = sender as RadioButton;
                var tag = radiobutton.Tag.ToString();
                // The radio button Tag is appended to each of the four motor prefixes, giving one
                // script line per motor. For example, tag T gives MotorDrive.Motor1.T through
                // MotorDrive.Motor4.T.
                var script = "MotorDrive.Motor1." + tag + "\n";
                script += "MotorDrive.Motor2." + tag + "\n";
                script += "MotorDrive.Motor3." + tag + "\n";
                script += "MotorDrive.Motor4." + tag + "\n";
                _Device.RunScript(script);
                ApplySpecification();
            } catch (Exception) {

            }
        }

        private void LimitSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Panel visibility is updated before the _FireEvent check, so it follows the radio
            // button even when code sets it.
            mswitchPanel.Visible = rbMiddleSwitch.Checked;
            if (!_FireEvent) return;
            _Device["ReferenceModeSettings.UseLimitSwitch"].Value = LimitSwitch;
            _Device["ReferenceModeSettings.UseMiddleSwitch"].Value = MiddleSwitch;
            ApplySpecification();
        }



        private void btnSound_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.PlayMusic"].Value = 3;

        }









        private bool IsInPositionRange(ushort value)
        {
            // Uses the single MechanicalMargin for any parameter set. Example: offset 600, margin
            // 10 and high limit 700 give 610 to 1290, and the +1 accepts values up to 1291.
            var lowlimit = _Device["NormalModeSettings.HeightOffset"].Value +
                   _Device["TableSpecification.MechanicalMargin"].Value;
            var highlimit = _Device["TableSpecification.MechanicalHighLimitPosition"].Value +
                _Device["NormalModeSettings.HeightOffset"].Value -
                _Device["TableSpecification.MechanicalMargin"].Value;
            if (lowlimit <= value && highlimit + 1 >= value)
                return true;

            return false;

        }

        private bool IsInDistanceRange(ushort value) {
            var lowlimit = 0;
            // A distance may range from 0 to the high limit less both margins, so high limit 700
            // and margin 10 allow 0 to 680. A ushort value is never below 0.
            var highlimit = _Device["TableSpecification.MechanicalHighLimitPosition"].Value -
                (2 * _Device["TableSpecification.MechanicalMargin"].Value);
            if (lowlimit <= value && highlimit >= value)
                return true;

            return false;

        }

        private void btnViewLevels_Click(object sender, EventArgs e)
        {
            // Shows the existing level window; it is not created here.
            _LevelForm.Show();

        }

        void _LevelForm_SetEvent(ushort x, ushort y, ushort z,
            ushort m1oc, ushort m2oc, ushort m3oc, ushort m4oc, ushort tiltx, ushort tilty) {

            // A zero argument leaves the matching limit register unchanged, so callers can update
            // only some limits.
            if (m1oc != 0) _Device["CollisionSettings.Motor1.DynamicOverCurrentLimit"].Value = m1oc;
            if (m2oc != 0) _Device["CollisionSettings.Motor2.DynamicOverCurrentLimit"].Value = m2oc;
            if (m3oc != 0) _Device["CollisionSettings.Motor3.DynamicOverCurrentLimit"].Value = m3oc;
            if (m4oc != 0) _Device["CollisionSettings.Motor4.DynamicOverCurrentLimit"].Value = m4oc;
            if (x != 0) _Device["CollisionSettings.VelocityLimit_X"].Value = x;
            if (y != 0) _Device["CollisionSettings.VelocityLimit_Y"].Value = y;
            if (z != 0) _Device["CollisionSettings.VelocityLimit_Z"].Value = z;
            if (tiltx != 0) _Device["CollisionSettings.TiltLimit_X"].Value = tiltx;
            if (tilty != 0) _Device["CollisionSettings.TiltLimit_Y"].Value = tilty;
            UpdateControls();

        }

        private void btnAutoSet_Click(object sender, EventArgs e)
        {
            // AutoValues must return at least nine values in the parameter order of
            // _LevelForm_SetEvent: velocity X, Y and Z, over current M1 to M4, then tilt X and
            // tilt Y.
            var values = _LevelForm.AutoValues();
            _LevelForm_SetEvent(values[0], values[1], values[2], values[3],
                                values[4], values[5], values[6], values[7], values[8]);
        }

        private void btnResetPosition_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.ResetPosition"].Value = 1;
        }



        private void label21_Click(object sender, EventArgs e)
        {

        }

        private void nudMaxTravel_KeyUp(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return) {
                // Re-runs the max travel handler on Return, since ValueChanged does not fire when
                // the value is unchanged.
                nudMaxTravel_ValueChanged(EventArgs.Empty, EventArgs.Empty);
            }
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
            // The post-increment compares the old count, so with the counter starting at zero the
            // ninth click acts. Two access registers are cleared, Save is written 0 then 1, and
            // the counter resets.
            if (_ClickCounter++ >= 8) {
                _Device["GenericSettings.WizardAccess"].Value = 0;
                _Device["GenericSettings.ModbusPass3"].Value = 0;
                _Device["SystemControl.Save"].Value = 0;
                _Device["SystemControl.Save"].Value = 1;
                _ClickCounter = 0;
                MessageBox.Show("Tabs unlocked!\n\nClose the wizard and start again!", "Unlocked feature", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void UpdateTMRatio()
        {
            // Encodes the ratio as PathRaw / PathLength with both fitting a ushort. PathLength is
            // 1000 unless ratio × 1000 exceeds 65535, in which case it shrinks so that PathRaw is
            // about 65535. Example: 12.345 gives 12345 / 1000, while 80 gives x = 819.19, so
            // PathRaw is about 65535 and PathLength 819.
            double x = 1000;
            if ((double)nudTransmissionRatio.Value * x > 65535) {
                x /= ((double)nudTransmissionRatio.Value * x / 65535);
            }
            _Device["NormalModeSettings.PathRaw"].Value = (ushort)((double)nudTransmissionRatio.Value * x);
            _Device["NormalModeSettings.PathLength"].Value = (ushort)x;
            // The reference speed target is lowered to 5 only when it is exactly 15 and the ratio
            // exceeds 30; other values are kept. The change is mirrored into the matching table
            // field control, and First throws if no field has that key.
            if (_Device["TableSpecification.ReferenceSpeedTarget"].Value == 15 && nudTransmissionRatio.Value > 30) {
                _Device["TableSpecification.ReferenceSpeedTarget"].Value = 5;
                _TablefieldsControl.First(f => f.FieldKey == "TableSpecification.ReferenceSpeedTarget").Value = 5;
            }

            // Same rule for the speed target: exactly 40 with a ratio above 30 becomes 9.
            if (_Device["TableSpecification.SpeedTarget"].Value == 40 && nudTransmissionRatio.Value > 30) {
                _Device["TableSpecification.SpeedTarget"].Value = 9;
                _TablefieldsControl.First(f => f.FieldKey == "TableSpecification.SpeedTarget").Value = 9;
            }

            ApplySpecification();
        }

        private void label11_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the search window unless it has been disposed, which a window shown with Show
            // is after closing. A new window gets the device's writable registers.
            if (_Searchform != null) {
                if (!_Searchform.IsDisposed) {
                    _Searchform.Show();
                    return;
                } else
                    _Searchform = null;

            }
            _Searchform = new SearchForm();
            _Searchform.Size = new Size(600, 500);
            _Searchform.Registers = _Device.GetWritableRegisters();
            _Searchform.Text = "Search";
            _Searchform.Show();
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            // Resets the start option and sends the wizard back to the Basic step through
            // CurrentStep.
            rbOptimize.Checked = true;
            CurrentStep = WizardSteps.Basic;
        }

        private void txtControllerName_KeyUp(object sender, KeyEventArgs e)
        {
            // Copies the name on every key release, so the device object follows the text as
            // typed.
            _Device.ControllerName = txtControllerName.Text;
        }

        private void btnBTStuff_Click(object sender, EventArgs e)
        {
            // Each command entry writes its own code to the Bluetooth register. With nothing
            // selected the index is -1 and nothing is sent.
            switch (cmbBTCommands.SelectedIndex) {
                case 0: //PAIR BT
                    _Device["GenericSettings.EnableBluetooth"].Value = 2;
                    break;
                case 1://UNPAIR BT
                    _Device["GenericSettings.EnableBluetooth"].Value = 3;
                    break;
                case 2://BENCH BT
                    _Device["GenericSettings.EnableBluetooth"].Value = 4;
                    break;
                case 3://STOP BENCH BT
                    _Device["GenericSettings.EnableBluetooth"].Value = 5;
                    break;

            }
        }

    

    }
}
