using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RemoteHandler
{
    partial class LMCWizardForm
    {
        private void CopyValues(Dictionary<string, string> copy)
        {
            foreach (KeyValuePair<string, string> pair in copy)
            {
                _Device[pair.Value].Value = _Device[pair.Key].Value;
            }
        }

        private void CopyTabRegisters(string wizardTab)
        {
            foreach (LTCDevice.Register register in _Tablefields)
            {
                if (register.WizardTab != wizardTab)
                {
                    continue;
                }

                string sourceKey = register.FullName.Replace("M1", "M" + _PreviousMotor.ToString());
                string targetKey = register.FullName.Replace("M1", "M" + _CurrentMotor.ToString());
                _Device[targetKey].Value = _Device[sourceKey].Value;
            }
        }

        private void AddMotorPair(Dictionary<string, string> copy, string section, string field)
        {
            string sourceKey = section + ".M" + _PreviousMotor.ToString() + "." + field;
            string targetKey = section + ".M" + _CurrentMotor.ToString() + "." + field;
            copy.Add(sourceKey, targetKey);
        }

        private void btnCopyPid_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> copy = new Dictionary<string, string>();

            switch (CurrentStep)
            {
                case WizardSteps.AdjustmentsSettings:
                    foreach (SliderControl slider in _PIDs)
                    {
                        string sourceKey = slider.FieldKey.Replace("Mx", "M" + _PreviousMotor.ToString());
                        string targetKey = slider.FieldKey.Replace("Mx", "M" + _CurrentMotor.ToString());
                        _Device[targetKey].Value = _Device[sourceKey].Value;
                        slider.Value = _Device[sourceKey].Value;
                    }
                    break;

                case WizardSteps.MotorSpecificSettings:
                    CopyTabRegisters("MotorSpecificSettings");
                    break;

                case WizardSteps.GenericSettings:
                    CopyTabRegisters("Generic");
                    break;

                case WizardSteps.SensorlessMode:
                    CopyTabRegisters("SimpleMode");
                    break;

                case WizardSteps.Directions:
                    AddMotorPair(copy, "MotorDrive", "InvertDriveDirection");
                    AddMotorPair(copy, "MotorDrive", "InvertSenseDirection");
                    CopyValues(copy);
                    break;

                case WizardSteps.DistanceSetup:
                    AddMotorPair(copy, "NormalModeSettings", "PathLength");
                    AddMotorPair(copy, "NormalModeSettings", "PathRaw");
                    CopyValues(copy);
                    nudTransmissionRatio.Value = new decimal(TransmissionRatio);
                    nudTransmissionRatio_ValueChanged(null, null);
                    break;

                case WizardSteps.ReferenceMode:
                    AddMotorPair(copy, "MotorSpecification", "ReferenceSpeedTarget");
                    AddMotorPair(copy, "MotorSpecification", "SpeedTarget");
                    AddMotorPair(copy, "ReferenceModeSettings", "StopCurrentThreshold");
                    CopyValues(copy);
                    break;
            }

            ApplySpecification();
            UpdateControls();
        }

        private void btnViewLevels_Click(object sender, EventArgs e)
        {
            _LevelForm.Show();
        }

        private void _LevelForm_SetEvent(ushort x, ushort y, ushort z, ushort m1oc, ushort m2oc, ushort m3oc, ushort m4oc, ushort tiltx, ushort tilty)
        {
            if (m1oc != 0) _Device["CollisionSettings.Motor1.DynamicOverCurrentLimit"].Value = m1oc;
            if (m2oc != 0) _Device["CollisionSettings.Motor2.DynamicOverCurrentLimit"].Value = m2oc;
            if (m3oc != 0) _Device["CollisionSettings.Motor3.DynamicOverCurrentLimit"].Value = m3oc;
            if (m4oc != 0) _Device["CollisionSettings.Motor4.DynamicOverCurrentLimit"].Value = m4oc;
            if (x != 0) _Device["CollisionSettings.VelocityLimit_X"].Value = x;
            if (y != 0) _Device["CollisionSettings.VelocityLimit_Y"].Value = y;
            if (z != 0) _Device["CollisionSettings.VelocityLimit_Z"].Value = z;
            UpdateControls();
        }

        private void btnAutoSet_Click(object sender, EventArgs e)
        {
            ushort[] values = _LevelForm.AutoValues();
            _LevelForm_SetEvent(values[0], values[1], values[2], values[3], values[4], values[5], values[6], values[7], values[8]);
        }

        private void txtControllerName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _Device.ControllerName = txtControllerName.Text;
            }
        }

        private void btnPair_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.BLEPair"].Value = (ushort)(CurrentMotor - 1);
        }

        private void btnSelectMx_Click(object sender, EventArgs e)
        {
            CurrentMotor = ushort.Parse((sender as Button).Tag.ToString());
            UpdateControls();
        }

        private void rbHall_CheckedChanged(object sender, EventArgs e)
        {
            if (!_FireEvent)
            {
                return;
            }

            if (rbDoubleHall.Checked)
            {
                _Device[MotorDrive + "SingleHallOutput"].Value = 0;
                _Device[MotorSpecification + "ApplicationType"].Value = 0;
                Device.ApplyPredefinedSettings(_Device, Device.DefaultBreakLooseSettings[CurrentMotorEnum], CurrentMotor);
                HallSensorless = false;
            }
            else if (rbSingleHall.Checked)
            {
                _Device[MotorDrive + "SingleHallOutput"].Value = 1;
                _Device[MotorSpecification + "ApplicationType"].Value = 0;
                Device.ApplyPredefinedSettings(_Device, Device.DefaultBreakLooseSettings[CurrentMotorEnum], CurrentMotor);
                HallSensorless = false;
            }
            else if (rbWithoutHall.Checked)
            {
                _Device[MotorDrive + "SingleHallOutput"].Value = 0;
                _Device[MotorSpecification + "ApplicationType"].Value = 1;
                Device.ApplyPredefinedSettings(_Device, Device.SensorlessBreakLooseSettings[CurrentMotorEnum], CurrentMotor);
                HallSensorless = true;
            }
        }

        private void SetFieldVisibility(List<string> keys, bool state)
        {
            foreach (NumericUpDownField field in _TablefieldsControl)
            {
                if (keys.Contains(field.FieldKey))
                {
                    field.Enabled = state;
                }
            }
        }

        private void UpdateDirections()
        {
            rbInvertDrive.Checked = _Device[MotorDrive + "InvertDriveDirection"].Value == 1;
            rbNoInvertDrive.Checked = _Device[MotorDrive + "InvertDriveDirection"].Value == 0;
            rbInvertSense.Checked = _Device[MotorDrive + "InvertSenseDirection"].Value == 1;
            rbNoInvertSense.Checked = _Device[MotorDrive + "InvertSenseDirection"].Value == 0;
        }

        private void RadioButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_FireEvent)
                {
                    return;
                }

                RadioButton button = sender as RadioButton;
                string scriptName = button.Tag.ToString();
                string script = MotorDrive + scriptName;
                _Device.RunScript(script);
                ApplySpecification();
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
