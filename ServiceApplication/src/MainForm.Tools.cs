/*
 * Handles menu, toolbar and control events of the main window. It opens auxiliary tool windows one
 * at a time, drives test and motion registers for the selected motor channel, and runs battery and
 * hub controls. It also reconnects the device under a different slave address. Most handlers write
 * named registers of _Device, building names from the 1-based motor number in LMCMotor, such as
 * "TestSettings.M2.PWM". Each tool window lives in a field that is null while it is closed, and
 * its FormClosed handler resets that field. Address switches close the connection, remove the
 * device, set txtSlaveAddress and reconnect with the last port and baud rate.
 */
using QLicense;
using RemoteHandler;
using ServiceApplication.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ServiceApplication
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Releasing the hub move button writes 0 to the key data register.
        /// </summary>
        private void btnHubMove_MouseUp(object sender, MouseEventArgs e)
        {
            _Device["SystemControl.KeyData"].Value = 0;
        }

        /// <summary>
        /// Starts a second, independent process from the same executable rather than opening
        /// another window in this process.
        /// </summary>
        private void newInstanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(Application.ExecutablePath);
            Process.Start(startInfo);
        }

        private void chkAutomove_Click(object sender, EventArgs e)
        {
            // Only unchecking sends anything: when connected, it writes 0 to the keypad press
            // event. Checking the box writes nothing here.
            if (chkAutomove.Checked == false)
            {
                if (!(DeviceAdded && Connected)) return;
                _Device["Keyboard.PressEvent"].Value = (ushort)0;
            }
        }

        private void tsBackup_Click(object sender, EventArgs e)
        {
            // The target path is plain string concatenation, so BackupDirectory must already end
            // with a path separator.
            _Configuration.Save(BackupDirectory + _Device.Backup2Filename);
            // The mass parameter lists record the backup just written.
            _MassParamLists.ForEach(f => f.LastFile = BackupDirectory + _Device.Backup2Filename);
        }

        private void txtSlaveAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same logic as leaving the field, so the typed address is applied
            // without moving focus. The handler is called with null sender and arguments.
            if (e.KeyCode == Keys.Return) txtSlaveAddress_Leave(null, null);
        }

        private void lblQueue_Click(object sender, EventArgs e)
        {
            // Clicking the queue label resets the communication error count and drops every
            // request still waiting in the channel queue.
            _ComErrorCount = 0;
            _Communication.Channel.ClearAllQueue();
        }

        private void sTLinkReprogrammingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The field stays non-null while the programmer window is open, so a second click only
            // focuses the existing window. The ST-Link path is assigned before Show so the window
            // opens with it set.
            if (_STProgrammer == null)
            {
                _STProgrammer = new STLinkProgrammer();
                _STProgrammer.STLinkPath = Settings.STLinkPath;
                _STProgrammer.FormClosed += _STProgrammer_FormClosed;
                _STProgrammer.Show(this);
            }
            else _STProgrammer.Focus();

        }

        private void _STProgrammer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the field lets the next menu click create a fresh programmer window.
            _STProgrammer = null;
        }

        private void serialBLEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same single-instance pattern as the ST-Link window. The BLE serial port comes from
            // the saved settings.
            if (_BLEConnection == null)
            {
                _BLEConnection = new BLEConnectorForm();
                _BLEConnection.FormClosed += _BLEConnection_FormClosed;
                _BLEConnection.Port = Settings.BLESerialPort;
                _BLEConnection.Show(this);
            }
            else _BLEConnection.Focus();
        }

        private void _BLEConnection_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resetting the field allows the BLE window to be opened again.
            _BLEConnection = null;
        }

        private void serialTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The serial terminal keeps its own field, separate from the Wi-Fi module terminal, so
            // both terminals can be open at once on different ports.
            if (_SerialTerminalForm == null)
            {
                _SerialTerminalForm = new SerialTerminalForm();
                _SerialTerminalForm.FormClosed += _SerialConnection_FormClosed;
                _SerialTerminalForm.Port = Settings.TerminalSerialPort;
                _SerialTerminalForm.Show(this);
            }
            else _SerialTerminalForm.Focus();
        }

        private void _SerialConnection_FormClosed(object sender, FormClosedEventArgs e)
        {
            _SerialTerminalForm = null;
        }

        private void saveMinimalConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing true requests the minimal variant of the configuration save.
            SaveConfiguration(true);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void logWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The log window is an MDI child of this form. The communication log event is
            // subscribed only when a new window is created and a communication object already
            // exists.
            if (_LogWindow == null)
            {
                _LogWindow = new TextLogForm();
                _LogWindow.MdiParent = this;
                _LogWindow.FormClosed += _LogWindow_FormClosed;
                _LogWindow.Show();
                if (_Communication != null) _Communication.CommunicationLogEvent += _Communication_CommunicationLogEvent;
            }
            else _LogWindow.Focus();
        }

        void _Communication_CommunicationLogEvent(string logText)
        {
            // Log text that arrives while no log window is open is dropped.
            if (_LogWindow != null)
            {
                _LogWindow.AddText(logText);
            }
        }

        private void _LogWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            _LogWindow = null;
        }

        private void btnChannel1_Click(object sender, EventArgs e)
        {
            // The button Tag holds the 1-based motor number. For example, a Tag of "2" selects
            // motor 2, reads registers such as "MotorDescriptor.M2.PositionLow", and writes
            // MotorID 1.
            Button b = sender as Button;
            LMCMotor = int.Parse(b.Tag.ToString());
            // The target-position slider is limited to the motor's mechanical high limit before
            // any position is shown.
            tbLMCTargetPos.Maximum = (int)_Device["MotorSpecification.M" + LMCMotor.ToString() + ".MechanicalHighLimitPosition"].Value;
            // These calls replay the current values of the motor's position, limit, test settings
            // and status registers through LMCRegisterChanged, so the panel refreshes as if each
            // register had just changed. The trailing zeros fill the remaining event arguments.
            LMCRegisterChanged(new LTCDevice.Register.RegisterChangedEventArgs("MotorDescriptor.M" + LMCMotor.ToString() + ".PositionLow", _Device["MotorDescriptor.M" + LMCMotor.ToString() + ".PositionLow"].Value, 0, 0));
            LMCRegisterChanged(new LTCDevice.Register.RegisterChangedEventArgs("MotorDescriptor.M" + LMCMotor.ToString() + ".PositionHigh", _Device["MotorDescriptor.M" + LMCMotor.ToString() + ".PositionHigh"].Value, 0, 0));
            LMCRegisterChanged(new LTCDevice.Register.RegisterChangedEventArgs("MotorSpecification.M" + LMCMotor.ToString() + ".MechanicalHighLimitPosition", _Device["MotorSpecification.M" + LMCMotor.ToString() + ".MechanicalHighLimitPosition"].Value, 0, 0));
            LMCRegisterChanged(new LTCDevice.Register.RegisterChangedEventArgs("TestSettings.M" + LMCMotor.ToString() + ".Direction", _Device["TestSettings.M" + LMCMotor.ToString() + ".Direction"].Value, 0, 0));
            LMCRegisterChanged(new LTCDevice.Register.RegisterChangedEventArgs("TestSettings.M" + LMCMotor.ToString() + ".PWM", _Device["TestSettings.M" + LMCMotor.ToString() + ".PWM"].Value, 0, 0));
            LMCRegisterChanged(new LTCDevice.Register.RegisterChangedEventArgs("TestSettings.M" + LMCMotor.ToString() + ".Current", _Device["TestSettings.M" + LMCMotor.ToString() + ".Current"].Value, 0, 0));
            LMCRegisterChanged(new LTCDevice.Register.RegisterChangedEventArgs("MoveStatus.M" + LMCMotor.ToString() + ".ChannelState", _Device["MoveStatus.M" + LMCMotor.ToString() + ".ChannelState"].Value, 0, 0));
            LMCRegisterChanged(new LTCDevice.Register.RegisterChangedEventArgs("MoveStatus.M" + LMCMotor.ToString() + ".ChannelMode", _Device["MoveStatus.M" + LMCMotor.ToString() + ".ChannelMode"].Value, 0, 0));
            // The device's MotorID register is zero-based, so it gets one less than the 1-based
            // LMCMotor.
            _Device["SystemControl.MotorID"].Value = (ushort)(LMCMotor - 1);
            _Device.UpdateGroups();
        }

        private void tbLMCPWM_Scroll(object sender, EventArgs e)
        {
            // Moving the slider also selects PWM mode, so the next press of a direct-move button
            // runs the motor in PWM test mode.
            if (_Device == null) return;
            _Device.SetGroupRegister("TestSettings.M" + LMCMotor.ToString() + ".PWM", (ushort)tbLMCPWM.Value);
            rbLMCPWMMode.Checked = true;
        }

        private void tbLMCCurrent_Scroll(object sender, EventArgs e)
        {
            // Same pattern as PWM: the value goes to the motor's group register and current mode
            // becomes the active test mode.
            if (_Device == null) return;
            _Device.SetGroupRegister("TestSettings.M" + LMCMotor.ToString() + ".Current", (ushort)tbLMCCurrent.Value);
            rbLMCCurrentMode.Checked = true;
        }

        private void tbLMCSpeed_Scroll(object sender, EventArgs e)
        {
            // Writes the speed reference and selects speed mode for the next direct-move press.
            if (_Device == null) return;
            _Device.SetGroupRegister("TestSettings.M" + LMCMotor.ToString() + ".SpeedReference", (ushort)tbLMCSpeed.Value);
            rbLMCSpeedMode.Checked = true;
        }

        private void btnLMCRefRun_Click(object sender, EventArgs e)
        {
            _Device["MotorControl.M" + LMCMotor.ToString() + ".StartReferenceRun"].Value = 1;
        }

        private void tbLMCTargetPos_Scroll(object sender, EventArgs e)
        {
            // Scrolling only updates the label. The motor moves when the move-to-target button
            // writes the slider value.
            lblLMCTargetPos.Text = tbLMCTargetPos.Value.ToString();
        }

        private void lmcMoveToTarget_Click(object sender, EventArgs e)
        {
            _Device["MotorControl.M" + LMCMotor.ToString() + ".MoveToTargetPosition"].Value = (ushort)tbLMCTargetPos.Value;
        }

        private void btnLMCStop_Click(object sender, EventArgs e)
        {
            _Device["MotorControl.M" + LMCMotor.ToString() + ".Stop"].Value = 1;
        }

        private void rbLMCUp_Click(object sender, EventArgs e)
        {
            // Direction 1 means up and 0 means down, the same mapping SetTestDirection uses.
            _Device["TestSettings.M" + LMCMotor.ToString() + ".Direction"].Value = (ushort)(rbLMCUp.Checked ? 1 : 0);
        }

        private void rbLMCDown_Click(object sender, EventArgs e)
        {
            // The result is 0 when Down is checked, so both radio buttons keep the shared
            // Direction register consistent.
            _Device["TestSettings.M" + LMCMotor.ToString() + ".Direction"].Value = (ushort)(rbLMCDown.Checked ? 0 : 1);
        }

        private void _LMCV4WizardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _LMCV4WizardForm = null;
        }

        private void _LMCWizardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _LMCWizardForm = null;
        }

        private void LTCWizard()
        {
            // The generic wizard gets the user configuration directory and the current device. It
            // subscribes the shared Wf_FormClosed handler and its own handler, which clears the
            // field.
            if (_WizardForm == null)
            {
                _WizardForm = new WizardForm();
                _WizardForm.InitialDirectory = UserConfigDirectory;
                _WizardForm.FormClosed += Wf_FormClosed;
                _WizardForm.WizardDevice = _Device;

                _WizardForm.FormClosed += _WizardForm_FormClosed;
                _WizardForm.Show();
            }
            else _WizardForm.Focus();
        }

        private void LMCWizard()
        {
            // Same single-instance setup as the generic wizard, using the wizard for parameter set
            // 3.
            if (_LMCWizardForm == null)
            {
                _LMCWizardForm = new LMCWizardForm();
                _LMCWizardForm.InitialDirectory = UserConfigDirectory;
                _LMCWizardForm.FormClosed += Wf_FormClosed;
                _LMCWizardForm.WizardDevice = _Device;

                _LMCWizardForm.FormClosed += _LMCWizardForm_FormClosed;
                _LMCWizardForm.Show();
            }
            else _LMCWizardForm.Focus();
        }

        private void LMC4Wizard()
        {
            // Same setup, using the wizard for every other LMC parameter set.
            if (_LMCV4WizardForm == null)
            {
                _LMCV4WizardForm = new LMCV4WizardForm();
                _LMCV4WizardForm.InitialDirectory = UserConfigDirectory;
                _LMCV4WizardForm.FormClosed += Wf_FormClosed;
                _LMCV4WizardForm.WizardDevice = _Device;

                _LMCV4WizardForm.FormClosed += _LMCV4WizardForm_FormClosed;
                _LMCV4WizardForm.Show();
            }
            else _LMCV4WizardForm.Focus();
        }
        private void HUBLTTest()
        {
            // Unlike the other wizards, the hub test window gets no initial directory.
            if (_HubLTTestForm == null)
            {
                _HubLTTestForm = new HubLTTestForm();
                _HubLTTestForm.FormClosed += Wf_FormClosed;
                _HubLTTestForm.WizardDevice = _Device;

                _HubLTTestForm.FormClosed += _HubLTTestForm_FormClosed;
                _HubLTTestForm.Show();
            }
            else _HubLTTestForm.Focus();
        }

        private void _HubLTTestForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _HubLTTestForm = null;
        }

        private void wizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a valid integration-test license, the user sees the checker's last message
            // and the activation form opens on the license file in LicenseDirectory. No wizard is
            // opened.
            if (!LTCLicenseChecker.CheckLicense(LicenseInfoAttribute.LTCLicenseEntries.IntegrationTestLicense))
            {
                MessageBox.Show(LTCLicenseChecker.LastMessage, "License error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LTCLicenseChecker.RunActivationForm(Path.Combine(LicenseDirectory, Settings.LicenseFile), false);
                return;
            }
            CheckDeviceAndPoll();
            // The wizard is chosen by the device type. LTC variants and the hub share one wizard,
            // and LMC variants choose by parameter set: ID 3 opens the LMC wizard, any other ID
            // opens the V4 wizard. Other device types open nothing.
            switch (_Device.WhoAmI)
            {
                case Device.WhoAmIs.LTC:
                case Device.WhoAmIs.LTCD:
                case Device.WhoAmIs.LTC230V:
                case Device.WhoAmIs.Hub:
                    LTCWizard();
                    break;
                case Device.WhoAmIs.LMC:
                case Device.WhoAmIs.LMCD:
                    if (_Device.ParameterSetID == 3)
                    {
                        LMCWizard();
                    }
                    else
                    {
                        LMC4Wizard();
                    }
                    break;
                default:
                    return;
            }
        }

        private void _WizardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _WizardForm = null;
        }

        private void motorComparatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateMotorComparatorForm();
        }

        private Device.Buttons SetTestDirection(object sender)
        {
            // The button Tag holds the numeric value of a Device.Buttons member. Up writes
            // Direction 1 and Down writes 0. Any other button leaves the direction unchanged but
            // is still returned.
            Device.Buttons activeButton = (Device.Buttons)int.Parse((sender as Button).Tag.ToString());
            switch (activeButton)
            {
                case Device.Buttons.Up:
                    _Device.SetGroupRegister("TestSettings.M" + LMCMotor.ToString() + ".Direction", 1);
                    break;
                case Device.Buttons.Down:
                    _Device.SetGroupRegister("TestSettings.M" + LMCMotor.ToString() + ".Direction", 0);
                    break;
            }
            return activeButton;
        }

        private void btnLMCDirectUp_MouseDown(object sender, MouseEventArgs e)
        {
            // The motor mode follows whichever mode radio button is checked. Only normal mode also
            // sends the pressed button as a keyboard command. If no mode is checked, only the
            // direction is written.
            if (!(DeviceAdded && Connected)) return;
            Device.Buttons activeButton = SetTestDirection(sender);
            if (rbLMCPWMMode.Checked)
            {
                _Device["MotorControl.M" + LMCMotor.ToString() + ".MotorMode"].Value = (ushort)Device.LMCSystemModes.PwmTestMode;
            }
            else if (rbLMCCurrentMode.Checked)
            {
                _Device["MotorControl.M" + LMCMotor.ToString() + ".MotorMode"].Value = (ushort)Device.LMCSystemModes.CurrentTestMode;
            }
            else if (rbLMCSpeedMode.Checked)
            {
                _Device["MotorControl.M" + LMCMotor.ToString() + ".MotorMode"].Value = (ushort)Device.LMCSystemModes.SpeedTestMode;
            }
            else if (rbLMCNormalMode.Checked)
            {
                _Device["MotorControl.M" + LMCMotor.ToString() + ".MotorMode"].Value = (ushort)Device.LMCSystemModes.NormalMode;
                _Device["KeyboardParameters.KeyboardCommand"].Value = (ushort)activeButton;
            }
        }

        private void btnLMCDirectUp_MouseUp(object sender, MouseEventArgs e)
        {
            // With auto-move checked, releasing the button writes nothing. Otherwise normal mode
            // sends the Stop key, and the test modes set the motor back to Idle.
            if (chkLMCAutomove.Checked) return;
            if (rbLMCNormalMode.Checked)
            {
                _Device["KeyboardParameters.KeyboardCommand"].Value = (ushort)(Device.Buttons.Stop);
            }
            else
            {
                _Device["MotorControl.M" + LMCMotor.ToString() + ".MotorMode"].Value = (ushort)Device.LMCSystemModes.Idle;
            }
        }

        private void btnACK_Click(object sender, EventArgs e)
        {
            // Acknowledging the error also resets the error panel to the default control colour.
            _Device["MotorControl.M" + LMCMotor.ToString() + ".ErrorAcknowledgment"].Value = 1;
            panelLMCError.BackColor = SystemColors.Control;
        }

        private void MainForm_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void wifiModuleToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_WifiModuleConnection == null)
            {
                // The Wi-Fi module uses a separate SerialTerminalForm instance, opened on the
                // Wi-Fi serial port from settings.
                _WifiModuleConnection = new SerialTerminalForm();
                _WifiModuleConnection.FormClosed += _WifiModuleConnection_FormClosed;
                _WifiModuleConnection.Port = Settings.WifiSerialPort;
                _WifiModuleConnection.Show(this);
            }
            else _WifiModuleConnection.Focus();
        }

        private void _WifiModuleConnection_FormClosed(object sender, FormClosedEventArgs e)
        {
            _WifiModuleConnection = null;
        }

        private void deviceRegisterDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_Device != null)
            {
                // The documentation is generated from an embedded HTML template. It is written to
                // a relative path in the current working directory, overwriting any earlier file,
                // and then opened with its associated program.
                string doc = _Device.GenerateDoc(Device.GetResourceTextFile("DocumentationTemplate.html"));
                File.WriteAllText("documentation.html", doc);
                FileAssociation.Open("documentation.html");

            }
        }

        private void tsSetLTCMode_Click(object sender, EventArgs e)
        {
            // Reconnects the same port at slave address 10. The shared tsTransparentMode item is
            // then relabeled and given a handler that reverts to address 1.
            tsCloseConnection_Click(EventArgs.Empty, EventArgs.Empty);
            RemoveDevice();
            txtSlaveAddress.Text = "10";
            Connect(Settings.LastComport, Settings.LastBaudRate);
            tsTransparentMode.Visible = true;
            tsTransparentMode.Text = "Leave LTC Mode";
            tsTransparentMode.Click += TsLeaveLTCMode_Click;
        }

        private void TsLeaveLTCMode_Click(object sender, EventArgs e)
        {
            tsTransparentMode.Visible = false;
            tsCloseConnection_Click(EventArgs.Empty, EventArgs.Empty);
            RemoveDevice();
            txtSlaveAddress.Text = "1";
            Connect(Settings.LastComport, Settings.LastBaudRate);
            // The handler detaches itself, so the item can later be reused for a different mode
            // switch without running this one as well.
            tsTransparentMode.Click -= TsLeaveLTCMode_Click;
        }
        private void tsDeviceInfo_Click(object sender, EventArgs e)
        {
            // The serial text is copied to the clipboard and appended, with CRLF, to serials.txt
            // in the working directory, so repeated clicks build up a list.
            Clipboard.SetText(_Device.SerialText);
            File.AppendAllText("serials.txt", _Device.SerialText + "\r\n");
        }

        private void btnHubReference_Click(object sender, EventArgs e)
        {
            if (_Device != null)
            {
                _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.ReferenceMode;
            }
        }

        private void btnHubClear_Click(object sender, EventArgs e)
        {
            if (_Device != null)
            {
                _Device["SystemControl.HubCommand"].Value = (ushort)Device.HubCommand.ERRORACK;
            }
        }

        private void appSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal. Afterwards every open chart form gets the configured
            // point count, and then the settings are saved.
            UserConfigForm configForm = new UserConfigForm();
            configForm.ShowDialog();
            _ChartForms.ForEach(f => f.PointCount = Settings.CharPoints);
            Settings.Save();
        }

        private void tbChargePWM_Scroll(object sender, EventArgs e)
        {
            if (_Device == null) return;
            // Setting the numeric box raises its ValueChanged handler when the value differs, so
            // one scroll can write the same PWM value twice.
            _Device["SystemControl.ChargePWM"].Value = (ushort)tbChargePWM.Value;
            nudChargePWM.Value = tbChargePWM.Value;
        }

        private void chkBatteryControl_CheckedChanged(object sender, EventArgs e)
        {
            if (_Device == null) return;
            CheckBox c = sender as CheckBox;
            // The Tag holds a register name. The register is written only when it disagrees with
            // the checkbox, so values other than 0 or 1 are left as they are.
            string tag = c.Tag.ToString();
            if (c.Checked && _Device[tag].Value == 0) _Device[tag].Value = 1;
            else if (c.Checked == false && _Device[tag].Value == 1) _Device[tag].Value = 0;
        }

        private void nudChargePWM_ValueChanged(object sender, EventArgs e)
        {
            if (_Device == null) return;
            _Device["SystemControl.ChargePWM"].Value = (ushort)nudChargePWM.Value;
        }

        private void chkBattBalance_CheckedChanged(object sender, EventArgs e)
        {
            if (_Device == null) return;
            CheckBox c = sender as CheckBox;
            // The Tag holds a bit index into BalanceState. For example, bit 2 with state 1 gives 1
            // | 4 = 5 when checking, and clears back to 1 when unchecking.
            int bit = int.Parse(c.Tag.ToString());
            if (c.Checked)
            {
                _Device["SystemControl.BalanceState"].Value = (ushort)(_Device["SystemControl.BalanceState"].Value | (1 << bit));
            }
            else
            {
                _Device["SystemControl.BalanceState"].Value = (ushort)(_Device["SystemControl.BalanceState"].Value & ~(1 << bit));
            }
        }

        private void rbBalanceState_CheckedChanged(object sender, EventArgs e)
        {
            if (_Device == null) return;
            RadioButton r = sender as RadioButton;
            // CheckedChanged fires for the button being unchecked as well, so only the newly
            // checked button writes its Tag value as the balance step.
            if (r.Checked) { ushort state = ushort.Parse(r.Tag.ToString()); _Device["SystemControl.BalanceStep"].Value = state; }
        }

        private void btnBatteryCommandbutton_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            Button b = sender as Button;
            // The button Tag holds the script text run on the device.
            string script = b.Tag.ToString();
            _Device.RunScript(script);
        }

        private void tsHubLTTest_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            _Device["SystemControl.HubCommand"].Value = (ushort)Device.HubCommand.STARTLT;
        }

        private void HubModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending requests are dropped before the position reset is written. The 500 ms pause
            // blocks the UI thread between that write and closing the connection, and then the
            // device is reconnected.
            _Communication.Channel.ClearAllQueue();
            _Device["SystemControl.ResetPosition"].Value = 1;
            Thread.Sleep(500);
            tsCloseConnection_Click(null, null);
            RemoveDevice();
            Connect(Settings.LastComport, Settings.LastBaudRate);            
        }

        private void AppLogo_Click(object sender, EventArgs e)
        {
            // Clicks are counted. Clicks five to seven show the running count in the device info
            // label, the eighth shows a fixed message and sets _Jesus, and later clicks clear
            // _Jesus and show the count again.
            _Jesus = ++_JesusCounter == 8;
            if (!_Jesus && _JesusCounter > 4)
                tsDeviceInfo.Text = "You are GOD: " + _JesusCounter.ToString();
            else if (_Jesus)
                tsDeviceInfo.Text = "You are GOD!!4";
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fills the about box with the assembly product, version and current license, then
            // shows it modally.
            AboutBoxForm about = new AboutBoxForm();
            about.Product = AppInfo.AssemblyProduct;
            about.AppVersion = AppInfo.AssemblyVersion;
            about.License = LTCLicenseChecker.CurrentLicense;
            about.ShowDialog();

        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Extracts the embedded help text to the working directory, overwriting any earlier
            // copy, and opens it with its associated program.
            File.WriteAllText("Help.md.txt", Device.GetResourceTextFile("Help.md.txt"));
            FileAssociation.Open("Help.md.txt");
        }

        private void openAppDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileAssociation.Open(Application.StartupPath);
        }

        private void TsResetAll_Click(object sender, EventArgs e)
        {
            if (!(DeviceAdded && Connected)) return;
            // Both registers are written in this order: first the target address, then the value.
            _Device["SystemControl.LTCRegWAddress"].Value = (ushort)Device.LTCRegAddresses.I2CReset;
            _Device["SystemControl.LTCRegWValue"].Value = 1;// any value
        }

        private void BtnTun_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            // The Tag is a position number added to 200 for the tunnel slave address. For example,
            // Tag "3" reconnects to address 203 and labels the item "Leave P3". Transparent mode
            // is switched on through the current device before the connection is closed.
            int position = int.Parse(b.Tag.ToString());
            _Device["SystemControl.TransparentMode"].Value = (ushort)1;
            txtSlaveAddress.Text = (200 + position).ToString();
            tsCloseConnection_Click(EventArgs.Empty, EventArgs.Empty);
            RemoveDevice();
            Connect(Settings.LastComport, Settings.LastBaudRate);
            tsTransparentMode.Visible = true;
            tsTransparentMode.Text = "Leave P" + position.ToString();
            tsTransparentMode.Click += TsTransparentMode_Click;
        }

        private void TsTransparentMode_Click(object sender, EventArgs e)
        {
            // Reconnects at address 1 first and only then writes TransparentMode 0. The handler
            // also detaches itself from the shared menu item.
            tsTransparentMode.Visible = false;
            tsCloseConnection_Click(EventArgs.Empty, EventArgs.Empty);
            RemoveDevice();
            txtSlaveAddress.Text = "1";
            Connect(Settings.LastComport, Settings.LastBaudRate);
            _Device["SystemControl.TransparentMode"].Value = (ushort)0;
            tsTransparentMode.Click -= TsTransparentMode_Click;
        }

        private void LblCurrentMotor_Click(object sender, EventArgs e)
        {
            // Clicking the current-motor label re-runs the group button update.
            UpdateGRPButtons();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only during explicit disposal, then lets
            // the base form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
