/*
 * Connects the wizard's controls to the device's named registers in both directions.
 * Register-change events from the device are marshalled onto the UI thread with BeginInvoke and
 * sorted by register name into form properties. Button, checkbox and radio handlers write values
 * back either through the device indexer or through SetGroupRegister with the current motor's
 * prefix. The _FireEvent flag makes some handlers return at once while values are being set, and
 * _ApplyChanges records unsaved edits: it is cleared on save and checked on cancel. The copy
 * handlers read from _PreviousMotor's registers and write to _CurrentMotor's.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace RemoteHandler
{
    public partial class LMCV4WizardForm : Form
    {
        /// <summary>
        /// Each listed register name queues a delegate with BeginInvoke, so the property setter
        /// runs on the UI thread. The value is read inside the delegate, so the form sees the
        /// register's value when the delegate runs, not when the event was raised. Names with no
        /// case are ignored.
        /// </summary>
        void _Device_RegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            // Only exceptions thrown while queuing are caught here, for example BeginInvoke being
            // called before the window handle exists. Exceptions thrown later inside a delegate
            // run on the UI thread and are not covered by this block.
            try
            {
                switch (e.Name)
                {
                    // Each motor's current feedback goes to its own property, M1 through M4.
                    case "MotorDescriptor.M1.CurrentFeedback":
                        BeginInvoke(new Action(() =>
                        {
                            MotorCurrentM1 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M2.CurrentFeedback":
                        BeginInvoke(new Action(() =>
                        {
                            MotorCurrentM2 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M3.CurrentFeedback":
                        BeginInvoke(new Action(() =>
                        {
                            MotorCurrentM3 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M4.CurrentFeedback":
                        BeginInvoke(new Action(() =>
                        {
                            MotorCurrentM4 = _Device[e.Name].Value;
                        }));
                        break;
                    // All four motors' positions feed the single Position property, so it shows
                    // whichever motor reported last.
                    case "MotorDescriptor.M1.ScaledPosition":
                    case "MotorDescriptor.M2.ScaledPosition":
                    case "MotorDescriptor.M3.ScaledPosition":
                    case "MotorDescriptor.M4.ScaledPosition":
                        BeginInvoke(new Action(() =>
                        {
                            Position = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M1.ScaledSpeed":
                        BeginInvoke(new Action(() =>
                        {
                            SpeedM1 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M2.ScaledSpeed":
                        BeginInvoke(new Action(() =>
                        {
                            SpeedM2 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M3.ScaledSpeed":
                        BeginInvoke(new Action(() =>
                        {
                            SpeedM3 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M4.ScaledSpeed":
                        BeginInvoke(new Action(() =>
                        {
                            SpeedM4 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M1.MotorPower":
                        BeginInvoke(new Action(() =>
                        {
                            PowerM1 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M2.MotorPower":
                        BeginInvoke(new Action(() =>
                        {
                            PowerM2 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M3.MotorPower":
                        BeginInvoke(new Action(() =>
                        {
                            PowerM3 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M4.MotorPower":
                        BeginInvoke(new Action(() =>
                        {
                            PowerM4 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M1.I2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tM1 = _Device[e.Name].Value;
                        }));
                        break;

                    case "MotorDescriptor.M2.I2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tM2 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M3.I2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tM3 = _Device[e.Name].Value;
                        }));
                        break;
                    case "MotorDescriptor.M4.I2t":
                        BeginInvoke(new Action(() =>
                        {
                            I2tM4 = _Device[e.Name].Value;
                        }));
                        break;
                    // A ChannelState change for any motor writes LogicState, and so does
                    // SystemStatus.ErrorType below.
                    case "MoveStatus.M1.ChannelState":
                    case "MoveStatus.M2.ChannelState":
                    case "MoveStatus.M3.ChannelState":
                    case "MoveStatus.M4.ChannelState":
                        BeginInvoke(new Action(() =>
                        {
                            LogicState = _Device[e.Name].Value;
                        }));

                        break;
                    case "SystemStatus.ErrorType":
                        BeginInvoke(new Action(() =>
                        {
                            LogicState = _Device[e.Name].Value;
                        }));
                        break;
                    case "MoveStatus.M1.ReferenceModeState":
                    case "MoveStatus.M2.ReferenceModeState":
                    case "MoveStatus.M3.ReferenceModeState":
                    case "MoveStatus.M4.ReferenceModeState":
                        BeginInvoke(new Action(() =>
                        {
                            ReferenceModeState = _Device[e.Name].Value;
                        }));

                        break;
                    case "MoveStatus.M1.ChannelMode":
                    case "MoveStatus.M2.ChannelMode":
                    case "MoveStatus.M3.ChannelMode":
                    case "MoveStatus.M4.ChannelMode":
                        BeginInvoke(new Action(() =>
                        {
                            ChannelMode = _Device[e.Name].Value;
                        }));

                        break;
                    // Each of the six address, netmask and gateway halves triggers FillWifiData
                    // instead of passing on the changed value.
                    case "PeripherialStatus.WifiAddressHI":
                    case "PeripherialStatus.WifiAddressLO":
                    case "PeripherialStatus.WifiNetmaskHI":
                    case "PeripherialStatus.WifiNetmaskLO":
                    case "PeripherialStatus.WifiGatewayHI":
                    case "PeripherialStatus.WifiGatewayLO":
                        BeginInvoke(new Action(() =>
                        {
                            FillWifiData();
                        }));
                        break;
                    // The label reads the register under the MotorStatus prefix, not e.Name. A
                    // change on any motor therefore refreshes the label with the value that the
                    // MotorStatus prefix selects.
                    case "MotorStatus.M1.DynamicOverCurrentLevel":
                    case "MotorStatus.M2.DynamicOverCurrentLevel":
                    case "MotorStatus.M3.DynamicOverCurrentLevel":
                    case "MotorStatus.M4.DynamicOverCurrentLevel":

                        BeginInvoke(new Action(() =>
                        {
                            lblOC.Text = _Device[MotorStatus + "DynamicOverCurrentLevel"].Value.ToString();
                        }));
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        #region Eventhandlers
        /// <summary>
        /// Closes the level form and unsubscribes from RegisterChanged, so the device no longer
        /// queues updates to this form after it closes.
        /// </summary>
        private void WizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_LevelForm != null)
            {
                _LevelForm.Close();
                _LevelForm = null;
            }
            if (_Device != null)
                _Device.RegisterChanged -= new EventHandler<LTCDevice.Register.RegisterChangedEventArgs>(_Device_RegisterChanged);
        }

        /// <summary>
        /// Clears _ApplyChanges before saving, so a later Cancel quits without asking to save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _ApplyChanges = false;
            _Device.SaveSettings();
        }

        /// <summary>
        /// Switching between the two direction buttons raises CheckedChanged on both. The work runs
        /// only when one of them is checked, and Next is enabled from that point on.
        /// </summary>
        private void rbDirection_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDirectionDown.Checked || rbDirectionUp.Checked)
            {
                HandleDirections();
                btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// The selected tab's Tag must hold the exact name of a WizardSteps member. Enum.Parse
        /// throws ArgumentException for any other text.
        /// </summary>
        private void wizardTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            string step = mainTab.SelectedTab.Tag.ToString();

            CurrentStep = (WizardSteps)Enum.Parse(typeof(WizardSteps), step);
        }

        /// <summary>
        /// For a form shown with ShowDialog, setting DialogResult ends the dialog and returns the
        /// result to the caller. A modeless form is closed directly.
        /// </summary>
        private void QuitWizard(DialogResult result)
        {
            if (Modal)
                DialogResult = result;
            else
                Close();
        }

        /// <summary>
        /// With no pending changes, the wizard quits at once. Otherwise Yes saves and then quits,
        /// No quits without saving, and Cancel leaves the wizard open. Both quitting paths report
        /// DialogResult.OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!_ApplyChanges)
            {
                QuitWizard(DialogResult.OK);
            }
            else
            {
                var r = MessageBox.Show("Save settings?", "Quit wizard", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (r == DialogResult.Yes)
                {
                    _Device.SaveSettings();
                    QuitWizard(DialogResult.OK);
                }
                if (r == DialogResult.No)
                {
                    QuitWizard(DialogResult.OK);
                }
                if (r == DialogResult.Cancel)
                {
                }
            }
        }

        private void wizardTab_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }
        /// <summary>
        /// Calls Restore on every slider in _PIDs.
        /// </summary>
        private void btnRestoreAll_Click(object sender, EventArgs e)
        {
            _PIDs.ForEach(p => p.Restore());
        }

        /// <summary>
        /// Sets the current motor's MotorMode register to 6 before anything else. For Down, Up and
        /// Stop it then writes the button's numeric enum value to KeyboardCommand. Any other button
        /// changes only the mode.
        /// </summary>
        private void simpleUpDown_ButtonEvent(Device.Buttons button)
        {
            _Device[MotorControl + "MotorMode"].Value = 6;
            switch (button)
            {
                case Device.Buttons.Down:
                    _Device["KeyboardParameters.KeyboardCommand"].Value = (ushort)button;
                    break;
                case Device.Buttons.Up:
                    _Device["KeyboardParameters.KeyboardCommand"].Value = (ushort)button;
                    break;
                case Device.Buttons.Stop:
                    _Device["KeyboardParameters.KeyboardCommand"].Value = (ushort)button;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Command names carry an "Mx" placeholder, which is replaced with CurrentMotorNumberText
        /// to address the selected motor.
        /// </summary>
        private void simpleUpDown1_CommandEvent(string command, ushort value)
        {
            _Device[command.Replace("Mx", CurrentMotorNumberText)].Value = value;
        }

        /// <summary>
        /// Saves the device settings before showing the metadata dialog, so they are saved even if
        /// the dialog is cancelled. On OK, it writes the vendor fields to the device, saves again,
        /// copies all metadata into config and asks for a file name. Cancelling the file dialog
        /// returns without writing a file, but both device saves have already happened.
        /// </summary>
        private void btnSaveTofile_Click(object sender, EventArgs e)
        {
            DeviceConfiguration config = new DeviceConfiguration();
            config.Device = _Device;

            DeviceMetadataForm form = new DeviceMetadataForm();
            form.VendorProductID = _Device["SelfDescriptor.VendorProductID"].Value;
            form.VendorParam1 = _Device["SelfDescriptor.VendorParam1"].Value;
            form.VendorParam2 = _Device["SelfDescriptor.VendorParam2"].Value;
            _Device.SaveSettings();
            // The default name is "Config_" plus the local time in yyyyMMdd_HHmmss form. It is
            // kept only when no article number is entered.
            string defaultfile = "Config_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".lmc";
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The SelfDescriptor vendor registers are written only between WriteEnabled being
                // set to 1 and back to 0.
                _Device["SystemControl.WriteEnabled"].Value = 1;
                _Device["SelfDescriptor.VendorProductID"].Value = form.VendorProductID;
                _Device["SelfDescriptor.VendorParam1"].Value = form.VendorParam1;
                _Device["SelfDescriptor.VendorParam2"].Value = form.VendorParam2;
                _Device["SystemControl.WriteEnabled"].Value = 0;
                _ApplyChanges = false;
                _Device.SaveSettings();
                config.Metadata.ArticleNumber = form.ArticleNumber;
                config.Metadata.Customer = form.Customer;
                config.Metadata.TableType = form.TableType;
                config.Metadata.Remark = form.Remark;
                config.Metadata.VendorProductID = form.VendorProductID;
                config.Metadata.VendorParam1 = form.VendorParam1;
                config.Metadata.VendorParam2 = form.VendorParam2;

                // A non-empty article number becomes the file name, with every invalid file-name
                // character changed to '_'. For example, "AB/12:3" becomes "AB_12_3.lmc".
                if (config.Metadata.ArticleNumber != "")
                {
                    defaultfile = config.Metadata.ArticleNumber;
                    foreach (var c in System.IO.Path.GetInvalidFileNameChars())
                    {
                        defaultfile = defaultfile.Replace(c, '_');
                    }
                    defaultfile = defaultfile + ".lmc";
                }
                SaveFileDialog fileDialog = new SaveFileDialog();
                // An empty _InitialDirectory leaves the dialog's default folder unchanged.
                if (_InitialDirectory != "")
                    fileDialog.InitialDirectory = _InitialDirectory;
                fileDialog.FileName = defaultfile;
                fileDialog.Title = "Save settings";
                fileDialog.DefaultExt = "lmc";
                fileDialog.Filter = "LMC Config file (.lmc)|*.lmc";
                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;

                config.Save(fileDialog.FileName);
            }
        }

        /// <summary>
        /// Keeps Bluetooth and Wi-Fi mutually exclusive. Enabling one writes 0 to the other before
        /// writing 1 to itself, while disabling one clears only its own register. _FireEvent is
        /// false during the writes, so any handler sharing the flag that runs meanwhile returns
        /// early. The flag is restored on both the normal path and the exception path.
        /// </summary>
        private void BTorWifi(object sender, EventArgs e)
        {
            try
            {
                if (!_FireEvent)
                    return;
                _FireEvent = false;
                // The sender must be a CheckBox whose Tag holds one of the two register names. Any
                // other tag writes nothing.
                CheckBox checkBox = sender as CheckBox;
                string name = checkBox.Tag.ToString();
                switch (name)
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
                _FireEvent = true;
            }
        }
        #endregion Eventhandlers

        /// <summary>
        /// Turning on the limit-switch option writes the LimitSwitch value and always clears
        /// UseEndSwitch, so only one switch type is active. This handler does nothing while
        /// _FireEvent is false.
        /// </summary>
        private void LimitSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (!_FireEvent)
                return;
            _Device.SetGroupRegister(ReferenceModeSettings + "UseLimitSwitch", LimitSwitch);
            _Device.SetGroupRegister(ReferenceModeSettings + "UseEndSwitch", 0);
        }

        /// <summary>
        /// The reverse of LimitSwitch_CheckedChanged: it clears UseLimitSwitch and sets
        /// UseEndSwitch from the radio state. It does not check _FireEvent.
        /// </summary>
        private void rbEndSwitch_CheckedChanged(object sender, EventArgs e)
        {
            _Device.SetGroupRegister(ReferenceModeSettings + "UseLimitSwitch", 0);
            _Device.SetGroupRegister(ReferenceModeSettings + "UseEndSwitch", (ushort)(rbEndSwitch.Checked ? 1 : 0));
        }


        private void btnSound_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.PlayMusic"].Value = 3;
        }

        /// <summary>
        /// Assigns the unit of whichever radio button is checked. If none is checked, Unit keeps
        /// its value.
        /// </summary>
        private void rbUnitMM_Click(object sender, EventArgs e)
        {
            if (rbUnitMM.Checked) Unit = Device.Units.Millimeter;
            if (rbUnitInch.Checked) Unit = Device.Units.Inch;
            if (rbUnitDegree.Checked) Unit = Device.Units.Degree;
        }

        /// <summary>
        /// Writes 0, 1 or 2 to UnitPrecision for the current motor, depending on which radio button
        /// is checked. If none is checked, nothing is written.
        /// </summary>
        private void rbPrecision0_Click(object sender, EventArgs e)
        {
            if (rbPrecision0.Checked) _Device.SetGroupRegister(MotorSpecification + "UnitPrecision", 0);
            if (rbPrecision1.Checked) _Device.SetGroupRegister(MotorSpecification + "UnitPrecision", 1);
            if (rbPrecision2.Checked) _Device.SetGroupRegister(MotorSpecification + "UnitPrecision", 2);

        }


        /// <summary>
        /// Writes 1 to LoadSoftwareDefault. The handler does not refresh controls or touch
        /// _ApplyChanges.
        /// </summary>
        private void btnNewConfiguration_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.LoadSoftwareDefault"].Value = 1;
        }

        /// <summary>
        /// Same as btnSave_Click: clears _ApplyChanges and saves.
        /// </summary>
        private void btnSave2_Click(object sender, EventArgs e)
        {
            _ApplyChanges = false;
            _Device.SaveSettings();
        }

        /// <summary>
        /// Index 0 unpairs using the zero-based motor index, so motor 1 sends 0. Indexes 1 and 2
        /// send BLECommand 4 and 5. Any other index, including -1 when nothing is selected, does
        /// nothing.
        /// </summary>
        private void btnBTStuff_Click(object sender, EventArgs e)
        {
            switch (cmbBTCommands.SelectedIndex)
            {
                case 0:
                    _Device["SystemControl.BLEUnPair"].Value = (ushort)(CurrentMotor - 1);
                    break;
                case 1:
                    _Device["SystemControl.BLECommand"].Value = 4;
                    break;
                case 2:
                    _Device["SystemControl.BLECommand"].Value = 5;
                    break;
            }
        }
        /// <summary>
        /// Each key is a source register and its value is the target register. Each target receives
        /// the source's current value.
        /// </summary>
        void CopyValues(Dictionary<string, string> copy)
        {
            foreach (var kvp in copy)
            {
                _Device[kvp.Value].Value = _Device[kvp.Key].Value;
            }
        }
        /// <summary>
        /// Copies the settings shown on the current step from _PreviousMotor to _CurrentMotor.
        /// Slider keys use the "Mx" placeholder, while table fields are named for M1 and have "M1"
        /// replaced. For example, with previous 2 and current 3, "X.M1.Y" is read from "X.M2.Y" and
        /// written to "X.M3.Y". Steps with no case copy nothing but still refresh.
        /// </summary>
        private void btnCopyPid_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> copy = new Dictionary<string, string>();
            switch (CurrentStep)
            {
                case WizardSteps.AdjustmentsSettings:
                    foreach (SliderControl pid in _PIDs)
                    {
                        var sourceKey = pid.FieldKey.Replace("Mx", "M" + _PreviousMotor.ToString());
                        var targetKey = pid.FieldKey.Replace("Mx", "M" + _CurrentMotor.ToString());
                        _Device[targetKey].Value = _Device[sourceKey].Value;
                        // Also sets the slider, so the control shows the copied value as well as
                        // the register holding it.
                        pid.Value = _Device[sourceKey].Value;
                    }
                    break;
                case WizardSteps.MotorSpecificSettings:
                    foreach (var f in _Tablefields)
                    {
                        // Only table fields whose WizardTab matches the current step's tab name
                        // are copied. The other two table cases differ only in that name.
                        if (f.WizardTab == "MotorSpecificSettings")
                        {
                            string sourceKey = f.FullName.Replace("M1", "M" + _PreviousMotor.ToString());
                            string targetKey = f.FullName.Replace("M1", "M" + _CurrentMotor.ToString());
                            _Device[targetKey].Value = _Device[sourceKey].Value;
                        }
                    }
                    break;
                case WizardSteps.GenericSettings:
                    foreach (var f in _Tablefields)
                    {
                        if (f.WizardTab == "Generic")
                        {
                            string sourceKey = f.FullName.Replace("M1", "M" + _PreviousMotor.ToString());
                            string targetKey = f.FullName.Replace("M1", "M" + _CurrentMotor.ToString());
                            _Device[targetKey].Value = _Device[sourceKey].Value;
                        }
                    }
                    break;
                case WizardSteps.SensorlessMode:
                    foreach (var f in _Tablefields)
                    {
                        if (f.WizardTab == "SimpleMode")
                        {
                            string sourceKey = f.FullName.Replace("M1", "M" + _PreviousMotor.ToString());
                            string targetKey = f.FullName.Replace("M1", "M" + _CurrentMotor.ToString());
                            _Device[targetKey].Value = _Device[sourceKey].Value;
                        }
                    }
                    break;
                case WizardSteps.Directions:
                    // Directions, distance and reference mode copy a fixed list of register pairs
                    // through CopyValues instead of the table fields.
                    copy.Add("MotorDrive.M" + _PreviousMotor.ToString() + ".InvertDriveDirection", "MotorDrive.M" + _CurrentMotor.ToString() + ".InvertDriveDirection");
                    copy.Add("MotorDrive.M" + _PreviousMotor.ToString() + ".InvertSenseDirection", "MotorDrive.M" + _CurrentMotor.ToString() + ".InvertSenseDirection");
                    CopyValues(copy);
                    break;
                case WizardSteps.DistanceSetup:
                    copy.Add("NormalModeSettings.M" + _PreviousMotor.ToString() + ".PathLength", "NormalModeSettings.M" + _CurrentMotor.ToString() + ".PathLength");
                    copy.Add("NormalModeSettings.M" + _PreviousMotor.ToString() + ".PathRaw", "NormalModeSettings.M" + _CurrentMotor.ToString() + ".PathRaw");
                    CopyValues(copy);
                    // Pushes the derived TransmissionRatio into the control and calls its handler
                    // directly. Setting a NumericUpDown to the value it already has raises no
                    // ValueChanged event, so without this call the handler would not run.
                    nudTransmissionRatio.Value = (decimal)TransmissionRatio;
                    nudTransmissionRatio_ValueChanged(null, null);
                    break;

                case WizardSteps.ReferenceMode:
                    copy.Add("MotorSpecification.M" + _PreviousMotor.ToString() + ".ReferenceSpeedTarget", "MotorSpecification.M" + _CurrentMotor.ToString() + ".ReferenceSpeedTarget");
                    copy.Add("MotorSpecification.M" + _PreviousMotor.ToString() + ".SpeedTarget", "MotorSpecification.M" + _CurrentMotor.ToString() + ".SpeedTarget");
                    copy.Add("ReferenceModeSettings.M" + _PreviousMotor.ToString() + ".StopCurrentThreshold", "ReferenceModeSettings.M" + _CurrentMotor.ToString() + ".StopCurrentThreshold");

                    CopyValues(copy);
                    break;


            }
            // Every path reapplies the specification and refreshes the controls so they show the
            // copied values.
            ApplySpecification();
            UpdateControls();
        }

        private void btnViewLevels_Click(object sender, EventArgs e)
        {
            // Relies on _LevelForm being set, since WizardForm_FormClosing sets it to null.
            _LevelForm.Show();
        }

        /// <summary>
        /// A zero argument means "leave unchanged". Over-current limits are written through
        /// SetGroupRegister, and velocity limits are written directly to their fixed registers.
        /// Controls are refreshed afterwards.
        /// </summary>
        void _LevelForm_SetEvent(ushort x, ushort y, ushort z, ushort m1oc, ushort m2oc, ushort m3oc, ushort m4oc, ushort tiltx, ushort tilty)
        {
            if (m1oc != 0)
            {
                _Device.SetGroupRegister("CollisionSettings.M1.DynamicOverCurrentLimit", m1oc);
            }
            if (m2oc != 0)
            {
                _Device.SetGroupRegister("CollisionSettings.M2.DynamicOverCurrentLimit", m2oc);
            }
            if (m3oc != 0)
            {
                _Device.SetGroupRegister("CollisionSettings.M3.DynamicOverCurrentLimit", m3oc);
            }
            if (m4oc != 0)
            {
                _Device.SetGroupRegister("CollisionSettings.M4.DynamicOverCurrentLimit", m4oc);
            }
            if (x != 0)
                _Device["CollisionSettings.VelocityLimit_X"].Value = x;
            if (y != 0)
                _Device["CollisionSettings.VelocityLimit_Y"].Value = y;
            if (z != 0)
                _Device["CollisionSettings.VelocityLimit_Z"].Value = z;

            UpdateControls();
        }

        private void btnAutoSet_Click(object sender, EventArgs e)
        {
            // AutoValues must return at least nine values, in the same order as
            // _LevelForm_SetEvent's parameters.
            var r = _LevelForm.AutoValues();
            _LevelForm_SetEvent(r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8]);
        }

        /// <summary>
        /// The controller name is sent only when Enter is pressed, not on every keystroke.
        /// </summary>
        private void txtControllerName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _Device.ControllerName = txtControllerName.Text;
            }
        }

        private void btnPair_Click(object sender, EventArgs e)
        {
            // BLEPair takes the zero-based motor index, so motor 1 sends 0.
            _Device["SystemControl.BLEPair"].Value = (ushort)(CurrentMotor - 1);
        }

        private void btnSelectMx_Click(object sender, EventArgs e)
        {
            // Each select button's Tag holds its motor number as decimal text. Non-numeric text
            // makes Convert throw FormatException.
            CurrentMotor = Convert.ToUInt16((sender as Button).Tag.ToString());
            UpdateControls();
        }

        /// <summary>
        /// Double hall and single hall set SingleHallOutput to 0 or 1 with ApplicationType 0.
        /// Without hall sets SingleHallOutput to 0 and ApplicationType to 1 through the indexer,
        /// and it also sets HallSensorless. If no button is checked, nothing changes.
        /// </summary>
        private void rbHall_CheckedChanged(object sender, EventArgs e)
        {
            if (!_FireEvent)
                return;
            if (rbDoubleHall.Checked)
            {
                _Device.SetGroupRegister(MotorDrive + "SingleHallOutput", 0);
                _Device.SetGroupRegister(MotorSpecification + "ApplicationType", 0);
                HallSensorless = false;
            }
            else if (rbSingleHall.Checked)
            {
                _Device.SetGroupRegister(MotorDrive + "SingleHallOutput", 1);
                _Device.SetGroupRegister(MotorSpecification + "ApplicationType", 0);
                HallSensorless = false;
            }
            else if (rbWithoutHall.Checked)
            {
                _Device[MotorDrive + "SingleHallOutput"].Value = 0;
                _Device[MotorSpecification + "ApplicationType"].Value = 1;
                HallSensorless = true;
            }
        }

        /// <summary>
        /// Sets Enabled, not Visible, on every table control whose FieldKey is in keys.
        /// </summary>
        private void SetFieldVisibility(List<string> keys, bool state)
        {
            foreach (NumericUpDownField f in _TablefieldsControl)
            {
                if (keys.Contains(f.FieldKey))
                {
                    f.Enabled = state;
                }
            }
        }
        /// <summary>
        /// Each pair of radio buttons mirrors a register value of 0 or 1. Any other value leaves
        /// both buttons in the pair unchecked.
        /// </summary>
        private void UpdateDirections()
        {
            rbInvertDrive.Checked = _Device.GetGroupRegister(MotorDrive + "InvertDriveDirection") == 1;
            rbNoInvertDrive.Checked = _Device.GetGroupRegister(MotorDrive + "InvertDriveDirection") == 0;
            rbInvertSense.Checked = _Device.GetGroupRegister(MotorDrive + "InvertSenseDirection") == 1;
            rbNoInvertSense.Checked = _Device.GetGroupRegister(MotorDrive + "InvertSenseDirection") == 0;
        }

        /// <summary>
        /// The button's Tag is a suffix added to the MotorDrive prefix, and the result is run as a
        /// device script. Any exception, including a missing Tag, is swallowed.
        /// </summary>
        private void RadioButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_FireEvent)
                    return;
                RadioButton rb = sender as RadioButton;
                string name = rb.Tag.ToString();
                string cmd = MotorDrive + name;
                _Device.RunScript(cmd);
                ApplySpecification();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A checkbox named chkGrpXMy is checked when motor y's GroupID equals X, and motor y has
        /// boxes only for groups 0 to y-1. After the device rebuilds GroupItems, each select button
        /// for M2 to M4 is shown only when group 1, 2 or 3 has members. This needs GroupItems to
        /// have at least four entries.
        /// </summary>
        private void UpdateGroups()
        {
            chkGrp0M1.Checked = _Device["MotorSpecification.M1.GroupID"].Value == 0;
            chkGrp0M2.Checked = _Device["MotorSpecification.M2.GroupID"].Value == 0;
            chkGrp0M3.Checked = _Device["MotorSpecification.M3.GroupID"].Value == 0;
            chkGrp0M4.Checked = _Device["MotorSpecification.M4.GroupID"].Value == 0;
            chkGrp1M2.Checked = _Device["MotorSpecification.M2.GroupID"].Value == 1;
            chkGrp1M3.Checked = _Device["MotorSpecification.M3.GroupID"].Value == 1;
            chkGrp1M4.Checked = _Device["MotorSpecification.M4.GroupID"].Value == 1;
            chkGrp2M3.Checked = _Device["MotorSpecification.M3.GroupID"].Value == 2;
            chkGrp2M4.Checked = _Device["MotorSpecification.M4.GroupID"].Value == 2;
            chkGrp3M4.Checked = _Device["MotorSpecification.M4.GroupID"].Value == 3;
            _Device.UpdateGroups();
            btnSelectM2.Visible = _Device.GroupItems[1].Count > 0;
            btnSelectM3.Visible = _Device.GroupItems[2].Count > 0;
            btnSelectM4.Visible = _Device.GroupItems[3].Count > 0;
        }

        /// <summary>
        /// The Tag has the form "source-target", where target is a zero-based motor index. For
        /// example, "1-2" gives source 1, target 2 and register "MotorSpecification.M3.GroupID".
        /// The tag is parsed before the Checked test, so a malformed tag throws even on uncheck.
        /// Unchecking a box, or a motor already in that group, changes nothing.
        /// </summary>
        private void ChkGrp0M1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            string tag = chk.Tag.ToString();
            var parts = tag.Split(new char[] { '-' });
            ushort source = ushort.Parse(parts[0]);
            int target = int.Parse(parts[1]);
            string targetindex = (target + 1).ToString();
            if (!chk.Checked)
                return;
            if (_Device["MotorSpecification.M" + targetindex + ".GroupID"].Value == source)
                return;

            // When the group already has members and source differs from target, MotorCopy
            // receives source in the high byte and target in the low byte. For "1-2" that is (1 <<
            // 8) | 2 = 258. Refresh runs before GroupID is written.
            if (_Device.GroupItems[source].Count > 0 && source != target)
            {
                _Device["SystemControl.MotorCopy"].Value = (ushort)((source << 8) | target);
                _Device.Refresh();
            }

            _Device["MotorSpecification.M" + targetindex + ".GroupID"].Value = source;

            UpdateGroups();
            // Repeats the visibility set by UpdateGroups, guarded by a non-empty GroupItems list.
            if (_Device.GroupItems.Count > 0)
            {
                btnSelectM4.Visible = _Device.GroupItems[3].Count > 0;
                btnSelectM3.Visible = _Device.GroupItems[2].Count > 0;
                btnSelectM2.Visible = _Device.GroupItems[1].Count > 0;
            }
        }
    }


}
