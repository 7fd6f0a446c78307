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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numberPanel = new System.Windows.Forms.Panel();
            this.lblCurrentMotorNumber = new System.Windows.Forms.Label();
            this.btnSelectM1 = new System.Windows.Forms.Button();
            this.btnSelectM2 = new System.Windows.Forms.Button();
            this.btnSelectM3 = new System.Windows.Forms.Button();
            this.btnSelectM4 = new System.Windows.Forms.Button();
            this.btnCopyPid = new System.Windows.Forms.Button();
            this.mainTab = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabSensorless = new System.Windows.Forms.TabPage();
            this.tabTMRatio = new System.Windows.Forms.TabPage();
            this.tabReferenceMode = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.advtabPage5 = new System.Windows.Forms.TabPage();
            this.advtabPage6 = new System.Windows.Forms.TabPage();
            this.tabWifi = new System.Windows.Forms.TabPage();
            this.tabFinished = new System.Windows.Forms.TabPage();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNewConfiguration = new System.Windows.Forms.Button();
            this.txtControllerName = new System.Windows.Forms.TextBox();
            this.btnSound = new System.Windows.Forms.Button();
            this.genericSettingsPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbNoLimitSwitch = new System.Windows.Forms.RadioButton();
            this.rbLimitSwitch = new System.Windows.Forms.RadioButton();
            this.rbEndSwitch = new System.Windows.Forms.RadioButton();
            this.rbUnitMM = new System.Windows.Forms.RadioButton();
            this.rbUnitInch = new System.Windows.Forms.RadioButton();
            this.rbUnitDegree = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbPrecision0 = new System.Windows.Forms.RadioButton();
            this.rbPrecision1 = new System.Windows.Forms.RadioButton();
            this.rbPrecision2 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbDoubleHall = new System.Windows.Forms.RadioButton();
            this.rbSingleHall = new System.Windows.Forms.RadioButton();
            this.rbWithoutHall = new System.Windows.Forms.RadioButton();
            this.cmbBTCommands = new System.Windows.Forms.ComboBox();
            this.btnBTStuff = new System.Windows.Forms.Button();
            this.btnPair = new System.Windows.Forms.Button();
            this.btnMoveALittleBit = new System.Windows.Forms.Button();
            this.grpDirections = new System.Windows.Forms.GroupBox();
            this.rbDirectionUp = new System.Windows.Forms.RadioButton();
            this.rbDirectionDown = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.rbNoInvertDrive = new System.Windows.Forms.RadioButton();
            this.rbInvertDrive = new System.Windows.Forms.RadioButton();
            this.grpSenseDir = new System.Windows.Forms.GroupBox();
            this.rbNoInvertSense = new System.Windows.Forms.RadioButton();
            this.rbInvertSense = new System.Windows.Forms.RadioButton();
            this.simpleUpDown1 = new RemoteHandler.SimpleUpDown();
            this.panelSimpleMode = new System.Windows.Forms.Panel();
            this.lmcSimpleUpDown1 = new RemoteHandler.SimpleUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.nudStartHeight = new System.Windows.Forms.NumericUpDown();
            this.btnCurrentControlUp = new System.Windows.Forms.Button();
            this.btnCurrentControlDown = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.nudEndHeight = new System.Windows.Forms.NumericUpDown();
            this.nudTransmissionRatio = new System.Windows.Forms.NumericUpDown();
            this.tbTMStrong = new System.Windows.Forms.TrackBar();
            this.simpleUpDown7 = new RemoteHandler.SimpleUpDown();
            this.btnReferenceMode = new System.Windows.Forms.Button();
            this.lblRefmodeInfo = new System.Windows.Forms.Label();
            this.tbReferenceStrong = new System.Windows.Forms.TrackBar();
            this.referenceModepanel = new System.Windows.Forms.Panel();
            this.simpleUpDown8 = new RemoteHandler.SimpleUpDown();
            this.motorspecificationPanel = new System.Windows.Forms.Panel();
            this.lblOC = new System.Windows.Forms.Label();
            this.lblPWM = new System.Windows.Forms.Label();
            this.btnViewLevels = new System.Windows.Forms.Button();
            this.tbNormalmodeStrong = new System.Windows.Forms.TrackBar();
            this.lblNormalCurrent = new System.Windows.Forms.Label();
            this.btnAutoSet = new System.Windows.Forms.Button();
            this.errorSettingPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.slcurrentP = new RemoteHandler.SliderControl();
            this.slcurrentI = new RemoteHandler.SliderControl();
            this.slcurrentD = new RemoteHandler.SliderControl();
            this.slcurrentPreScaler = new RemoteHandler.SliderControl();
            this.slspeedP = new RemoteHandler.SliderControl();
            this.slspeedI = new RemoteHandler.SliderControl();
            this.slspeedD = new RemoteHandler.SliderControl();
            this.slspeedPreScaler = new RemoteHandler.SliderControl();
            this.btnRestoreAll = new System.Windows.Forms.Button();
            this.chkWifi2 = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.rbDHCP = new System.Windows.Forms.RadioButton();
            this.rbStaticIP = new System.Windows.Forms.RadioButton();
            this.grpStatiIPSettings = new System.Windows.Forms.GroupBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.txtNetMask = new System.Windows.Forms.TextBox();
            this.txtGateWay = new System.Windows.Forms.TextBox();
            this.txtDHCPIP = new System.Windows.Forms.TextBox();
            this.txtDHCPNetMask = new System.Windows.Forms.TextBox();
            this.txtDHCPGateWay = new System.Windows.Forms.TextBox();
            this.txtSSID = new System.Windows.Forms.TextBox();
            this.txtPSK = new System.Windows.Forms.TextBox();
            this.nudServicePort = new System.Windows.Forms.NumericUpDown();
            this.btnApplyWifi = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveTofile = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTransmissionRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTMStrong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReferenceStrong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNormalmodeStrong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudServicePort)).BeginInit();
            this.SuspendLayout();
            // 
            // numberPanel
            // 
            this.numberPanel.Controls.Add(this.lblCurrentMotorNumber);
            this.numberPanel.Controls.Add(this.btnSelectM1);
            this.numberPanel.Controls.Add(this.btnSelectM2);
            this.numberPanel.Controls.Add(this.btnSelectM3);
            this.numberPanel.Controls.Add(this.btnSelectM4);
            this.numberPanel.Location = new System.Drawing.Point(8, 8);
            this.numberPanel.Name = "numberPanel";
            this.numberPanel.Size = new System.Drawing.Size(400, 28);
            this.numberPanel.Visible = false;
            // 
            // lblCurrentMotorNumber
            // 
            this.lblCurrentMotorNumber.Location = new System.Drawing.Point(0, 5);
            this.lblCurrentMotorNumber.Name = "lblCurrentMotorNumber";
            this.lblCurrentMotorNumber.Size = new System.Drawing.Size(30, 20);
            this.lblCurrentMotorNumber.Text = "1";
            // 
            // btnSelectM1
            // 
            this.btnSelectM1.Location = new System.Drawing.Point(40, 2);
            this.btnSelectM1.Name = "btnSelectM1";
            this.btnSelectM1.Tag = "1";
            this.btnSelectM1.Text = "Motor 1";
            this.btnSelectM1.Click += new System.EventHandler(this.btnSelectMx_Click);
            // 
            // btnSelectM2
            // 
            this.btnSelectM2.Location = new System.Drawing.Point(120, 2);
            this.btnSelectM2.Name = "btnSelectM2";
            this.btnSelectM2.Tag = "2";
            this.btnSelectM2.Text = "Motor 2";
            this.btnSelectM2.Click += new System.EventHandler(this.btnSelectMx_Click);
            // 
            // btnSelectM3
            // 
            this.btnSelectM3.Location = new System.Drawing.Point(200, 2);
            this.btnSelectM3.Name = "btnSelectM3";
            this.btnSelectM3.Tag = "3";
            this.btnSelectM3.Text = "Motor 3";
            this.btnSelectM3.Click += new System.EventHandler(this.btnSelectMx_Click);
            // 
            // btnSelectM4
            // 
            this.btnSelectM4.Location = new System.Drawing.Point(280, 2);
            this.btnSelectM4.Name = "btnSelectM4";
            this.btnSelectM4.Tag = "4";
            this.btnSelectM4.Text = "Motor 4";
            this.btnSelectM4.Click += new System.EventHandler(this.btnSelectMx_Click);
            // 
            // btnCopyPid
            // 
            this.btnCopyPid.Location = new System.Drawing.Point(420, 10);
            this.btnCopyPid.Name = "btnCopyPid";
            this.btnCopyPid.Size = new System.Drawing.Size(150, 23);
            this.btnCopyPid.Visible = false;
            this.btnCopyPid.Tag = "Copy from Mx";
            this.btnCopyPid.Text = "Copy from M1";
            this.btnCopyPid.Click += new System.EventHandler(this.btnCopyPid_Click);
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.tabPage8);
            this.mainTab.Controls.Add(this.tabPage9);
            this.mainTab.Controls.Add(this.tabPage1);
            this.mainTab.Controls.Add(this.tabPage2);
            this.mainTab.Controls.Add(this.tabSensorless);
            this.mainTab.Controls.Add(this.tabTMRatio);
            this.mainTab.Controls.Add(this.tabReferenceMode);
            this.mainTab.Controls.Add(this.tabPage5);
            this.mainTab.Controls.Add(this.advtabPage5);
            this.mainTab.Controls.Add(this.advtabPage6);
            this.mainTab.Controls.Add(this.tabWifi);
            this.mainTab.Controls.Add(this.tabFinished);
            this.mainTab.Location = new System.Drawing.Point(0, 40);
            this.mainTab.Name = "mainTab";
            this.mainTab.Size = new System.Drawing.Size(784, 465);
            this.mainTab.SelectedIndexChanged += new System.EventHandler(this.wizardTab_SelectedIndexChanged);
            this.mainTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.wizardTab_Selecting);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.btnNewConfiguration);
            this.tabPage8.Controls.Add(this.txtControllerName);
            this.tabPage8.Controls.Add(this.btnSound);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Tag = "Start";
            this.tabPage8.Text = "Start";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.genericSettingsPanel);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Tag = "GenericSettings";
            this.tabPage9.Text = "GenericSettings";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.rbUnitMM);
            this.tabPage1.Controls.Add(this.rbUnitInch);
            this.tabPage1.Controls.Add(this.rbUnitDegree);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.cmbBTCommands);
            this.tabPage1.Controls.Add(this.btnBTStuff);
            this.tabPage1.Controls.Add(this.btnPair);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Tag = "Basic";
            this.tabPage1.Text = "Basic";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnMoveALittleBit);
            this.tabPage2.Controls.Add(this.grpDirections);
            this.tabPage2.Controls.Add(this.groupBox14);
            this.tabPage2.Controls.Add(this.grpSenseDir);
            this.tabPage2.Controls.Add(this.simpleUpDown1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Tag = "Directions";
            this.tabPage2.Text = "Directions";
            // 
            // tabSensorless
            // 
            this.tabSensorless.Controls.Add(this.panelSimpleMode);
            this.tabSensorless.Controls.Add(this.lmcSimpleUpDown1);
            this.tabSensorless.Name = "tabSensorless";
            this.tabSensorless.Tag = "SensorlessMode";
            this.tabSensorless.Text = "SensorlessMode";
            // 
            // tabTMRatio
            // 
            this.tabTMRatio.Controls.Add(this.groupBox5);
            this.tabTMRatio.Controls.Add(this.btnCurrentControlUp);
            this.tabTMRatio.Controls.Add(this.btnCurrentControlDown);
            this.tabTMRatio.Controls.Add(this.groupBox6);
            this.tabTMRatio.Controls.Add(this.nudTransmissionRatio);
            this.tabTMRatio.Controls.Add(this.tbTMStrong);
            this.tabTMRatio.Controls.Add(this.simpleUpDown7);
            this.tabTMRatio.Name = "tabTMRatio";
            this.tabTMRatio.Tag = "DistanceSetup";
            this.tabTMRatio.Text = "DistanceSetup";
            // 
            // tabReferenceMode
            // 
            this.tabReferenceMode.Controls.Add(this.btnReferenceMode);
            this.tabReferenceMode.Controls.Add(this.lblRefmodeInfo);
            this.tabReferenceMode.Controls.Add(this.tbReferenceStrong);
            this.tabReferenceMode.Controls.Add(this.referenceModepanel);
            this.tabReferenceMode.Controls.Add(this.simpleUpDown8);
            this.tabReferenceMode.Name = "tabReferenceMode";
            this.tabReferenceMode.Tag = "ReferenceMode";
            this.tabReferenceMode.Text = "ReferenceMode";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.motorspecificationPanel);
            this.tabPage5.Controls.Add(this.lblOC);
            this.tabPage5.Controls.Add(this.lblPWM);
            this.tabPage5.Controls.Add(this.btnViewLevels);
            this.tabPage5.Controls.Add(this.tbNormalmodeStrong);
            this.tabPage5.Controls.Add(this.lblNormalCurrent);
            this.tabPage5.Controls.Add(this.btnAutoSet);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Tag = "MotorSpecificSettings";
            this.tabPage5.Text = "MotorSpecificSettings";
            // 
            // advtabPage5
            // 
            this.advtabPage5.Controls.Add(this.errorSettingPanel);
            this.advtabPage5.Name = "advtabPage5";
            this.advtabPage5.Tag = "ErrorSettings";
            this.advtabPage5.Text = "ErrorSettings";
            // 
            // advtabPage6
            // 
            this.advtabPage6.Controls.Add(this.panel2);
            this.advtabPage6.Name = "advtabPage6";
            this.advtabPage6.Tag = "AdjustmentsSettings";
            this.advtabPage6.Text = "AdjustmentsSettings";
            // 
            // tabWifi
            // 
            this.tabWifi.Controls.Add(this.chkWifi2);
            this.tabWifi.Controls.Add(this.groupBox11);
            this.tabWifi.Controls.Add(this.grpStatiIPSettings);
            this.tabWifi.Controls.Add(this.txtDHCPIP);
            this.tabWifi.Controls.Add(this.txtDHCPNetMask);
            this.tabWifi.Controls.Add(this.txtDHCPGateWay);
            this.tabWifi.Controls.Add(this.txtSSID);
            this.tabWifi.Controls.Add(this.txtPSK);
            this.tabWifi.Controls.Add(this.nudServicePort);
            this.tabWifi.Controls.Add(this.btnApplyWifi);
            this.tabWifi.Name = "tabWifi";
            this.tabWifi.Tag = "WifiSettings";
            this.tabWifi.Text = "WifiSettings";
            // 
            // tabFinished
            // 
            this.tabFinished.Controls.Add(this.btnSave);
            this.tabFinished.Controls.Add(this.btnSaveTofile);
            this.tabFinished.Name = "tabFinished";
            this.tabFinished.Tag = "Finish";
            this.tabFinished.Text = "Finish";
            // 
            // btnSave2
            // 
            this.btnSave2.Location = new System.Drawing.Point(8, 514);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Text = "Save";
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(515, 514);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Visible = false;
            this.btnPrev.Text = "< Back";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(600, 514);
            this.btnNext.Name = "btnNext";
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(600, 514);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Visible = false;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(697, 514);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNewConfiguration
            // 
            this.btnNewConfiguration.Location = new System.Drawing.Point(8, 8);
            this.btnNewConfiguration.Name = "btnNewConfiguration";
            this.btnNewConfiguration.Size = new System.Drawing.Size(200, 23);
            this.btnNewConfiguration.Text = "New configuration";
            this.btnNewConfiguration.Click += new System.EventHandler(this.btnNewConfiguration_Click);
            // 
            // txtControllerName
            // 
            this.txtControllerName.Location = new System.Drawing.Point(8, 40);
            this.txtControllerName.Name = "txtControllerName";
            this.txtControllerName.Size = new System.Drawing.Size(200, 20);
            this.txtControllerName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControllerName_KeyUp);
            // 
            // btnSound
            // 
            this.btnSound.Location = new System.Drawing.Point(8, 70);
            this.btnSound.Name = "btnSound";
            this.btnSound.Text = "Beep";
            this.btnSound.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // genericSettingsPanel
            // 
            this.genericSettingsPanel.Location = new System.Drawing.Point(8, 8);
            this.genericSettingsPanel.Name = "genericSettingsPanel";
            this.genericSettingsPanel.Size = new System.Drawing.Size(760, 420);
            this.genericSettingsPanel.AutoScroll = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbNoLimitSwitch);
            this.groupBox1.Controls.Add(this.rbLimitSwitch);
            this.groupBox1.Controls.Add(this.rbEndSwitch);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 100);
            this.groupBox1.Text = "Reference switch";
            // 
            // rbNoLimitSwitch
            // 
            this.rbNoLimitSwitch.Location = new System.Drawing.Point(10, 20);
            this.rbNoLimitSwitch.Name = "rbNoLimitSwitch";
            this.rbNoLimitSwitch.Text = "No limit switch";
            this.rbNoLimitSwitch.CheckedChanged += new System.EventHandler(this.LimitSwitch_CheckedChanged);
            // 
            // rbLimitSwitch
            // 
            this.rbLimitSwitch.Location = new System.Drawing.Point(10, 45);
            this.rbLimitSwitch.Name = "rbLimitSwitch";
            this.rbLimitSwitch.Text = "Limit switch";
            this.rbLimitSwitch.CheckedChanged += new System.EventHandler(this.LimitSwitch_CheckedChanged);
            // 
            // rbEndSwitch
            // 
            this.rbEndSwitch.Location = new System.Drawing.Point(10, 70);
            this.rbEndSwitch.Name = "rbEndSwitch";
            this.rbEndSwitch.Text = "End switch";
            this.rbEndSwitch.CheckedChanged += new System.EventHandler(this.rbEndSwitch_CheckedChanged);
            // 
            // rbUnitMM
            // 
            this.rbUnitMM.Location = new System.Drawing.Point(280, 28);
            this.rbUnitMM.Name = "rbUnitMM";
            this.rbUnitMM.Text = "mm";
            this.rbUnitMM.Click += new System.EventHandler(this.rbUnitMM_Click);
            // 
            // rbUnitInch
            // 
            this.rbUnitInch.Location = new System.Drawing.Point(280, 53);
            this.rbUnitInch.Name = "rbUnitInch";
            this.rbUnitInch.Text = "inch";
            this.rbUnitInch.Click += new System.EventHandler(this.rbUnitMM_Click);
            // 
            // rbUnitDegree
            // 
            this.rbUnitDegree.Location = new System.Drawing.Point(280, 78);
            this.rbUnitDegree.Name = "rbUnitDegree";
            this.rbUnitDegree.Text = "degree";
            this.rbUnitDegree.Click += new System.EventHandler(this.rbUnitMM_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbPrecision0);
            this.groupBox2.Controls.Add(this.rbPrecision1);
            this.groupBox2.Controls.Add(this.rbPrecision2);
            this.groupBox2.Location = new System.Drawing.Point(8, 115);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 100);
            this.groupBox2.Text = "Precision";
            // 
            // rbPrecision0
            // 
            this.rbPrecision0.Location = new System.Drawing.Point(10, 20);
            this.rbPrecision0.Name = "rbPrecision0";
            this.rbPrecision0.Text = "0 decimals";
            this.rbPrecision0.Click += new System.EventHandler(this.rbPrecision0_Click);
            // 
            // rbPrecision1
            // 
            this.rbPrecision1.Location = new System.Drawing.Point(10, 45);
            this.rbPrecision1.Name = "rbPrecision1";
            this.rbPrecision1.Text = "1 decimals";
            this.rbPrecision1.Click += new System.EventHandler(this.rbPrecision0_Click);
            // 
            // rbPrecision2
            // 
            this.rbPrecision2.Location = new System.Drawing.Point(10, 70);
            this.rbPrecision2.Name = "rbPrecision2";
            this.rbPrecision2.Text = "2 decimals";
            this.rbPrecision2.Click += new System.EventHandler(this.rbPrecision0_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbDoubleHall);
            this.groupBox3.Controls.Add(this.rbSingleHall);
            this.groupBox3.Controls.Add(this.rbWithoutHall);
            this.groupBox3.Location = new System.Drawing.Point(270, 115);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 100);
            this.groupBox3.Text = "Hall sensors";
            // 
            // rbDoubleHall
            // 
            this.rbDoubleHall.Location = new System.Drawing.Point(10, 20);
            this.rbDoubleHall.Name = "rbDoubleHall";
            this.rbDoubleHall.Text = "Two sensors";
            this.rbDoubleHall.CheckedChanged += new System.EventHandler(this.rbHall_CheckedChanged);
            // 
            // rbSingleHall
            // 
            this.rbSingleHall.Location = new System.Drawing.Point(10, 45);
            this.rbSingleHall.Name = "rbSingleHall";
            this.rbSingleHall.Text = "One sensor";
            this.rbSingleHall.CheckedChanged += new System.EventHandler(this.rbHall_CheckedChanged);
            // 
            // rbWithoutHall
            // 
            this.rbWithoutHall.Location = new System.Drawing.Point(10, 70);
            this.rbWithoutHall.Name = "rbWithoutHall";
            this.rbWithoutHall.Text = "Sensorless";
            this.rbWithoutHall.CheckedChanged += new System.EventHandler(this.rbHall_CheckedChanged);
            // 
            // cmbBTCommands
            // 
            this.cmbBTCommands.Location = new System.Drawing.Point(8, 230);
            this.cmbBTCommands.Name = "cmbBTCommands";
            this.cmbBTCommands.Size = new System.Drawing.Size(121, 21);
            this.cmbBTCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBTCommands.Items.AddRange(new object[] {
            "Unpair motor",
            "BLE command 4",
            "BLE command 5"});
            // 
            // btnBTStuff
            // 
            this.btnBTStuff.Location = new System.Drawing.Point(140, 229);
            this.btnBTStuff.Name = "btnBTStuff";
            this.btnBTStuff.Text = "Send";
            this.btnBTStuff.Click += new System.EventHandler(this.btnBTStuff_Click);
            // 
            // btnPair
            // 
            this.btnPair.Location = new System.Drawing.Point(225, 229);
            this.btnPair.Name = "btnPair";
            this.btnPair.Text = "Pair";
            this.btnPair.Click += new System.EventHandler(this.btnPair_Click);
            // 
            // btnMoveALittleBit
            // 
            this.btnMoveALittleBit.Location = new System.Drawing.Point(8, 8);
            this.btnMoveALittleBit.Name = "btnMoveALittleBit";
            this.btnMoveALittleBit.Size = new System.Drawing.Size(200, 40);
            this.btnMoveALittleBit.Text = "Move a little bit";
            this.btnMoveALittleBit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveALittleBit_MouseDown);
            // 
            // grpDirections
            // 
            this.grpDirections.Controls.Add(this.rbDirectionUp);
            this.grpDirections.Controls.Add(this.rbDirectionDown);
            this.grpDirections.Location = new System.Drawing.Point(8, 60);
            this.grpDirections.Name = "grpDirections";
            this.grpDirections.Size = new System.Drawing.Size(250, 75);
            this.grpDirections.Visible = false;
            this.grpDirections.Text = "Which way did it move?";
            // 
            // rbDirectionUp
            // 
            this.rbDirectionUp.Location = new System.Drawing.Point(10, 20);
            this.rbDirectionUp.Name = "rbDirectionUp";
            this.rbDirectionUp.Text = "Up";
            this.rbDirectionUp.CheckedChanged += new System.EventHandler(this.rbDirection_CheckedChanged);
            // 
            // rbDirectionDown
            // 
            this.rbDirectionDown.Location = new System.Drawing.Point(10, 45);
            this.rbDirectionDown.Name = "rbDirectionDown";
            this.rbDirectionDown.Text = "Down";
            this.rbDirectionDown.CheckedChanged += new System.EventHandler(this.rbDirection_CheckedChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.rbNoInvertDrive);
            this.groupBox14.Controls.Add(this.rbInvertDrive);
            this.groupBox14.Location = new System.Drawing.Point(270, 8);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(250, 75);
            this.groupBox14.Text = "Drive direction";
            // 
            // rbNoInvertDrive
            // 
            this.rbNoInvertDrive.Location = new System.Drawing.Point(10, 20);
            this.rbNoInvertDrive.Name = "rbNoInvertDrive";
            this.rbNoInvertDrive.Tag = "InvertDriveDirection=0";
            this.rbNoInvertDrive.Text = "Normal";
            this.rbNoInvertDrive.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbInvertDrive
            // 
            this.rbInvertDrive.Location = new System.Drawing.Point(10, 45);
            this.rbInvertDrive.Name = "rbInvertDrive";
            this.rbInvertDrive.Tag = "InvertDriveDirection=1";
            this.rbInvertDrive.Text = "Inverted";
            this.rbInvertDrive.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // grpSenseDir
            // 
            this.grpSenseDir.Controls.Add(this.rbNoInvertSense);
            this.grpSenseDir.Controls.Add(this.rbInvertSense);
            this.grpSenseDir.Location = new System.Drawing.Point(270, 90);
            this.grpSenseDir.Name = "grpSenseDir";
            this.grpSenseDir.Size = new System.Drawing.Size(250, 75);
            this.grpSenseDir.Text = "Sense direction";
            // 
            // rbNoInvertSense
            // 
            this.rbNoInvertSense.Location = new System.Drawing.Point(10, 20);
            this.rbNoInvertSense.Name = "rbNoInvertSense";
            this.rbNoInvertSense.Tag = "InvertSenseDirection=0";
            this.rbNoInvertSense.Text = "Normal";
            this.rbNoInvertSense.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbInvertSense
            // 
            this.rbInvertSense.Location = new System.Drawing.Point(10, 45);
            this.rbInvertSense.Name = "rbInvertSense";
            this.rbInvertSense.Tag = "InvertSenseDirection=1";
            this.rbInvertSense.Text = "Inverted";
            this.rbInvertSense.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // simpleUpDown1
            // 
            this.simpleUpDown1.Location = new System.Drawing.Point(550, 8);
            this.simpleUpDown1.Name = "simpleUpDown1";
            this.simpleUpDown1.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown1.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            this.simpleUpDown1.CommandEvent += new RemoteHandler.SimpleUpDown.CommandEventDelegate(this.simpleUpDown1_CommandEvent);
            // 
            // panelSimpleMode
            // 
            this.panelSimpleMode.Location = new System.Drawing.Point(8, 8);
            this.panelSimpleMode.Name = "panelSimpleMode";
            this.panelSimpleMode.Size = new System.Drawing.Size(530, 420);
            this.panelSimpleMode.AutoScroll = true;
            // 
            // lmcSimpleUpDown1
            // 
            this.lmcSimpleUpDown1.Location = new System.Drawing.Point(550, 8);
            this.lmcSimpleUpDown1.Name = "lmcSimpleUpDown1";
            this.lmcSimpleUpDown1.Size = new System.Drawing.Size(218, 330);
            this.lmcSimpleUpDown1.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            this.lmcSimpleUpDown1.CommandEvent += new RemoteHandler.SimpleUpDown.CommandEventDelegate(this.simpleUpDown1_CommandEvent);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.nudStartHeight);
            this.groupBox5.Location = new System.Drawing.Point(8, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(250, 55);
            this.groupBox5.Tag = "Start height [mm]";
            this.groupBox5.Text = "Start height [mm]";
            // 
            // nudStartHeight
            // 
            this.nudStartHeight.Location = new System.Drawing.Point(10, 22);
            this.nudStartHeight.Name = "nudStartHeight";
            this.nudStartHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudStartHeight.ValueChanged += new System.EventHandler(this.nudStartHeight_ValueChanged);
            // 
            // btnCurrentControlUp
            // 
            this.btnCurrentControlUp.Location = new System.Drawing.Point(8, 70);
            this.btnCurrentControlUp.Name = "btnCurrentControlUp";
            this.btnCurrentControlUp.Text = "Up";
            this.btnCurrentControlUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCurrentControlUp_MouseDown);
            this.btnCurrentControlUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCurrentControl_MouseUp);
            // 
            // btnCurrentControlDown
            // 
            this.btnCurrentControlDown.Location = new System.Drawing.Point(90, 70);
            this.btnCurrentControlDown.Name = "btnCurrentControlDown";
            this.btnCurrentControlDown.Text = "Down";
            this.btnCurrentControlDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCurrentControlDown_MouseDown);
            this.btnCurrentControlDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCurrentControl_MouseUp);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.nudEndHeight);
            this.groupBox6.Location = new System.Drawing.Point(8, 100);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(250, 55);
            this.groupBox6.Tag = "End height [mm]";
            this.groupBox6.Text = "End height [mm]";
            // 
            // nudEndHeight
            // 
            this.nudEndHeight.Location = new System.Drawing.Point(10, 22);
            this.nudEndHeight.Name = "nudEndHeight";
            this.nudEndHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudEndHeight.ValueChanged += new System.EventHandler(this.nudEndHeight_ValueChanged);
            this.nudEndHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudEndHeight_KeyUp);
            // 
            // nudTransmissionRatio
            // 
            this.nudTransmissionRatio.Location = new System.Drawing.Point(18, 165);
            this.nudTransmissionRatio.Name = "nudTransmissionRatio";
            this.nudTransmissionRatio.DecimalPlaces = 3;
            this.nudTransmissionRatio.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudTransmissionRatio.ValueChanged += new System.EventHandler(this.nudTransmissionRatio_ValueChanged);
            // 
            // tbTMStrong
            // 
            this.tbTMStrong.Location = new System.Drawing.Point(8, 230);
            this.tbTMStrong.Name = "tbTMStrong";
            this.tbTMStrong.Size = new System.Drawing.Size(250, 45);
            this.tbTMStrong.Maximum = 5;
            this.tbTMStrong.Minimum = 1;
            this.tbTMStrong.Value = 1;
            this.tbTMStrong.ValueChanged += new System.EventHandler(this.tbTMStrong_ValueChanged);
            // 
            // simpleUpDown7
            // 
            this.simpleUpDown7.Location = new System.Drawing.Point(550, 8);
            this.simpleUpDown7.Name = "simpleUpDown7";
            this.simpleUpDown7.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown7.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            this.simpleUpDown7.CommandEvent += new RemoteHandler.SimpleUpDown.CommandEventDelegate(this.simpleUpDown1_CommandEvent);
            // 
            // btnReferenceMode
            // 
            this.btnReferenceMode.Location = new System.Drawing.Point(8, 8);
            this.btnReferenceMode.Name = "btnReferenceMode";
            this.btnReferenceMode.Size = new System.Drawing.Size(200, 40);
            this.btnReferenceMode.Text = "Reference run";
            this.btnReferenceMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnReferenceMode_MouseDown);
            this.btnReferenceMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnReferenceMode_MouseUp);
            // 
            // lblRefmodeInfo
            // 
            this.lblRefmodeInfo.Location = new System.Drawing.Point(220, 18);
            this.lblRefmodeInfo.Name = "lblRefmodeInfo";
            this.lblRefmodeInfo.Size = new System.Drawing.Size(200, 20);
            this.lblRefmodeInfo.Visible = false;
            // 
            // tbReferenceStrong
            // 
            this.tbReferenceStrong.Location = new System.Drawing.Point(8, 55);
            this.tbReferenceStrong.Name = "tbReferenceStrong";
            this.tbReferenceStrong.Size = new System.Drawing.Size(250, 45);
            this.tbReferenceStrong.Maximum = 5;
            this.tbReferenceStrong.Minimum = 1;
            this.tbReferenceStrong.Value = 1;
            this.tbReferenceStrong.ValueChanged += new System.EventHandler(this.tbReferenceStrong_ValueChanged);
            // 
            // referenceModepanel
            // 
            this.referenceModepanel.Location = new System.Drawing.Point(8, 105);
            this.referenceModepanel.Name = "referenceModepanel";
            this.referenceModepanel.Size = new System.Drawing.Size(530, 325);
            this.referenceModepanel.AutoScroll = true;
            // 
            // simpleUpDown8
            // 
            this.simpleUpDown8.Location = new System.Drawing.Point(550, 8);
            this.simpleUpDown8.Name = "simpleUpDown8";
            this.simpleUpDown8.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown8.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            this.simpleUpDown8.CommandEvent += new RemoteHandler.SimpleUpDown.CommandEventDelegate(this.simpleUpDown1_CommandEvent);
            // 
            // motorspecificationPanel
            // 
            this.motorspecificationPanel.Location = new System.Drawing.Point(8, 8);
            this.motorspecificationPanel.Name = "motorspecificationPanel";
            this.motorspecificationPanel.Size = new System.Drawing.Size(530, 420);
            this.motorspecificationPanel.AutoScroll = true;
            // 
            // lblOC
            // 
            this.lblOC.Location = new System.Drawing.Point(550, 8);
            this.lblOC.Name = "lblOC";
            this.lblOC.Text = "0";
            // 
            // lblPWM
            // 
            this.lblPWM.Location = new System.Drawing.Point(550, 33);
            this.lblPWM.Name = "lblPWM";
            this.lblPWM.Text = "0";
            // 
            // btnViewLevels
            // 
            this.btnViewLevels.Location = new System.Drawing.Point(550, 110);
            this.btnViewLevels.Name = "btnViewLevels";
            this.btnViewLevels.Text = "View levels";
            this.btnViewLevels.Click += new System.EventHandler(this.btnViewLevels_Click);
            // 
            // tbNormalmodeStrong
            // 
            this.tbNormalmodeStrong.Location = new System.Drawing.Point(550, 140);
            this.tbNormalmodeStrong.Name = "tbNormalmodeStrong";
            this.tbNormalmodeStrong.Size = new System.Drawing.Size(218, 45);
            this.tbNormalmodeStrong.Maximum = 5;
            this.tbNormalmodeStrong.Minimum = 1;
            this.tbNormalmodeStrong.Value = 1;
            this.tbNormalmodeStrong.ValueChanged += new System.EventHandler(this.tbNormalmodeStrong_ValueChanged);
            // 
            // lblNormalCurrent
            // 
            this.lblNormalCurrent.Location = new System.Drawing.Point(550, 190);
            this.lblNormalCurrent.Name = "lblNormalCurrent";
            this.lblNormalCurrent.Text = "0";
            // 
            // btnAutoSet
            // 
            this.btnAutoSet.Location = new System.Drawing.Point(635, 110);
            this.btnAutoSet.Name = "btnAutoSet";
            this.btnAutoSet.Text = "Auto set";
            this.btnAutoSet.Click += new System.EventHandler(this.btnAutoSet_Click);
            // 
            // errorSettingPanel
            // 
            this.errorSettingPanel.Location = new System.Drawing.Point(8, 8);
            this.errorSettingPanel.Name = "errorSettingPanel";
            this.errorSettingPanel.Size = new System.Drawing.Size(760, 420);
            this.errorSettingPanel.AutoScroll = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.slcurrentP);
            this.panel2.Controls.Add(this.slcurrentI);
            this.panel2.Controls.Add(this.slcurrentD);
            this.panel2.Controls.Add(this.slcurrentPreScaler);
            this.panel2.Controls.Add(this.slspeedP);
            this.panel2.Controls.Add(this.slspeedI);
            this.panel2.Controls.Add(this.slspeedD);
            this.panel2.Controls.Add(this.slspeedPreScaler);
            this.panel2.Controls.Add(this.btnRestoreAll);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 430);
            this.panel2.AutoScroll = true;
            // 
            // slcurrentP
            // 
            this.slcurrentP.Location = new System.Drawing.Point(0, 0);
            this.slcurrentP.Name = "slcurrentP";
            this.slcurrentP.Size = new System.Drawing.Size(495, 28);
            this.slcurrentP.FieldKey = "MotorDrive.Mx.Current.Kp";
            this.slcurrentP.Label = "Current.Kp";
            // 
            // slcurrentI
            // 
            this.slcurrentI.Location = new System.Drawing.Point(0, 30);
            this.slcurrentI.Name = "slcurrentI";
            this.slcurrentI.Size = new System.Drawing.Size(495, 28);
            this.slcurrentI.FieldKey = "MotorDrive.Mx.Current.Ki";
            this.slcurrentI.Label = "Current.Ki";
            // 
            // slcurrentD
            // 
            this.slcurrentD.Location = new System.Drawing.Point(0, 60);
            this.slcurrentD.Name = "slcurrentD";
            this.slcurrentD.Size = new System.Drawing.Size(495, 28);
            this.slcurrentD.FieldKey = "MotorDrive.Mx.Current.Kd";
            this.slcurrentD.Label = "Current.Kd";
            // 
            // slcurrentPreScaler
            // 
            this.slcurrentPreScaler.Location = new System.Drawing.Point(0, 90);
            this.slcurrentPreScaler.Name = "slcurrentPreScaler";
            this.slcurrentPreScaler.Size = new System.Drawing.Size(495, 28);
            this.slcurrentPreScaler.FieldKey = "MotorDrive.Mx.Current.PreScaler";
            this.slcurrentPreScaler.Label = "Current.PreScaler";
            // 
            // slspeedP
            // 
            this.slspeedP.Location = new System.Drawing.Point(0, 120);
            this.slspeedP.Name = "slspeedP";
            this.slspeedP.Size = new System.Drawing.Size(495, 28);
            this.slspeedP.FieldKey = "NormalModeSettings.Mx.Speed.Kp";
            this.slspeedP.Label = "Speed.Kp";
            // 
            // slspeedI
            // 
            this.slspeedI.Location = new System.Drawing.Point(0, 150);
            this.slspeedI.Name = "slspeedI";
            this.slspeedI.Size = new System.Drawing.Size(495, 28);
            this.slspeedI.FieldKey = "NormalModeSettings.Mx.Speed.Ki";
            this.slspeedI.Label = "Speed.Ki";
            // 
            // slspeedD
            // 
            this.slspeedD.Location = new System.Drawing.Point(0, 180);
            this.slspeedD.Name = "slspeedD";
            this.slspeedD.Size = new System.Drawing.Size(495, 28);
            this.slspeedD.FieldKey = "NormalModeSettings.Mx.Speed.Kd";
            this.slspeedD.Label = "Speed.Kd";
            // 
            // slspeedPreScaler
            // 
            this.slspeedPreScaler.Location = new System.Drawing.Point(0, 210);
            this.slspeedPreScaler.Name = "slspeedPreScaler";
            this.slspeedPreScaler.Size = new System.Drawing.Size(495, 28);
            this.slspeedPreScaler.FieldKey = "NormalModeSettings.Mx.Speed.PreScaler";
            this.slspeedPreScaler.Label = "Speed.PreScaler";
            // 
            // btnRestoreAll
            // 
            this.btnRestoreAll.Location = new System.Drawing.Point(420, 245);
            this.btnRestoreAll.Name = "btnRestoreAll";
            this.btnRestoreAll.Text = "Restore all";
            this.btnRestoreAll.Click += new System.EventHandler(this.btnRestoreAll_Click);
            // 
            // chkWifi2
            // 
            this.chkWifi2.Location = new System.Drawing.Point(8, 8);
            this.chkWifi2.Name = "chkWifi2";
            this.chkWifi2.Tag = "WifiSettings.WifiEnabled";
            this.chkWifi2.Text = "Wi-Fi";
            this.chkWifi2.CheckedChanged += new System.EventHandler(this.BTorWifi);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.rbDHCP);
            this.groupBox11.Controls.Add(this.rbStaticIP);
            this.groupBox11.Location = new System.Drawing.Point(8, 38);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(250, 75);
            this.groupBox11.Text = "Address";
            // 
            // rbDHCP
            // 
            this.rbDHCP.Location = new System.Drawing.Point(10, 20);
            this.rbDHCP.Name = "rbDHCP";
            this.rbDHCP.Text = "DHCP";
            // 
            // rbStaticIP
            // 
            this.rbStaticIP.Location = new System.Drawing.Point(10, 45);
            this.rbStaticIP.Name = "rbStaticIP";
            this.rbStaticIP.Text = "Static IP";
            this.rbStaticIP.CheckedChanged += new System.EventHandler(this.rbStaticIP_CheckedChanged);
            // 
            // grpStatiIPSettings
            // 
            this.grpStatiIPSettings.Controls.Add(this.txtIPAddress);
            this.grpStatiIPSettings.Controls.Add(this.txtNetMask);
            this.grpStatiIPSettings.Controls.Add(this.txtGateWay);
            this.grpStatiIPSettings.Location = new System.Drawing.Point(8, 120);
            this.grpStatiIPSettings.Name = "grpStatiIPSettings";
            this.grpStatiIPSettings.Size = new System.Drawing.Size(250, 110);
            this.grpStatiIPSettings.Text = "Static IP, netmask, gateway";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(10, 20);
            this.txtIPAddress.Name = "txtIPAddress";
            // 
            // txtNetMask
            // 
            this.txtNetMask.Location = new System.Drawing.Point(10, 48);
            this.txtNetMask.Name = "txtNetMask";
            // 
            // txtGateWay
            // 
            this.txtGateWay.Location = new System.Drawing.Point(10, 76);
            this.txtGateWay.Name = "txtGateWay";
            // 
            // txtDHCPIP
            // 
            this.txtDHCPIP.Location = new System.Drawing.Point(280, 140);
            this.txtDHCPIP.Name = "txtDHCPIP";
            this.txtDHCPIP.ReadOnly = true;
            // 
            // txtDHCPNetMask
            // 
            this.txtDHCPNetMask.Location = new System.Drawing.Point(280, 168);
            this.txtDHCPNetMask.Name = "txtDHCPNetMask";
            this.txtDHCPNetMask.ReadOnly = true;
            // 
            // txtDHCPGateWay
            // 
            this.txtDHCPGateWay.Location = new System.Drawing.Point(280, 196);
            this.txtDHCPGateWay.Name = "txtDHCPGateWay";
            this.txtDHCPGateWay.ReadOnly = true;
            // 
            // txtSSID
            // 
            this.txtSSID.Location = new System.Drawing.Point(280, 38);
            this.txtSSID.Name = "txtSSID";
            // 
            // txtPSK
            // 
            this.txtPSK.Location = new System.Drawing.Point(280, 66);
            this.txtPSK.Name = "txtPSK";
            // 
            // nudServicePort
            // 
            this.nudServicePort.Location = new System.Drawing.Point(280, 94);
            this.nudServicePort.Name = "nudServicePort";
            this.nudServicePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudServicePort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudServicePort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnApplyWifi
            // 
            this.btnApplyWifi.Location = new System.Drawing.Point(8, 240);
            this.btnApplyWifi.Name = "btnApplyWifi";
            this.btnApplyWifi.Text = "Apply";
            this.btnApplyWifi.Click += new System.EventHandler(this.btnApplyWifi_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(8, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(200, 35);
            this.btnSave.Text = "Save to controller";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveTofile
            // 
            this.btnSaveTofile.Location = new System.Drawing.Point(8, 50);
            this.btnSaveTofile.Name = "btnSaveTofile";
            this.btnSaveTofile.Size = new System.Drawing.Size(200, 35);
            this.btnSaveTofile.Text = "Save to file";
            this.btnSaveTofile.Click += new System.EventHandler(this.btnSaveTofile_Click);
            // 
            // LMCWizardForm
            // 
            this.ClientSize = new System.Drawing.Size(784, 545);
            this.Controls.Add(this.numberPanel);
            this.Controls.Add(this.btnCopyPid);
            this.Controls.Add(this.mainTab);
            this.Controls.Add(this.btnSave2);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Text = "LMC Wizard";
            this.Name = "LMCWizardForm";
            this.Load += new System.EventHandler(this.WizardForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudStartHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTransmissionRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTMStrong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReferenceStrong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNormalmodeStrong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudServicePort)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel numberPanel;
        private System.Windows.Forms.Label lblCurrentMotorNumber;
        private System.Windows.Forms.Button btnSelectM1;
        private System.Windows.Forms.Button btnSelectM2;
        private System.Windows.Forms.Button btnSelectM3;
        private System.Windows.Forms.Button btnSelectM4;
        private System.Windows.Forms.Button btnCopyPid;
        private System.Windows.Forms.TabControl mainTab;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabSensorless;
        private System.Windows.Forms.TabPage tabTMRatio;
        private System.Windows.Forms.TabPage tabReferenceMode;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage advtabPage5;
        private System.Windows.Forms.TabPage advtabPage6;
        private System.Windows.Forms.TabPage tabWifi;
        private System.Windows.Forms.TabPage tabFinished;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNewConfiguration;
        private System.Windows.Forms.TextBox txtControllerName;
        private System.Windows.Forms.Button btnSound;
        private System.Windows.Forms.Panel genericSettingsPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbNoLimitSwitch;
        private System.Windows.Forms.RadioButton rbLimitSwitch;
        private System.Windows.Forms.RadioButton rbEndSwitch;
        private System.Windows.Forms.RadioButton rbUnitMM;
        private System.Windows.Forms.RadioButton rbUnitInch;
        private System.Windows.Forms.RadioButton rbUnitDegree;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbPrecision0;
        private System.Windows.Forms.RadioButton rbPrecision1;
        private System.Windows.Forms.RadioButton rbPrecision2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbDoubleHall;
        private System.Windows.Forms.RadioButton rbSingleHall;
        private System.Windows.Forms.RadioButton rbWithoutHall;
        private System.Windows.Forms.ComboBox cmbBTCommands;
        private System.Windows.Forms.Button btnBTStuff;
        private System.Windows.Forms.Button btnPair;
        private System.Windows.Forms.Button btnMoveALittleBit;
        private System.Windows.Forms.GroupBox grpDirections;
        private System.Windows.Forms.RadioButton rbDirectionUp;
        private System.Windows.Forms.RadioButton rbDirectionDown;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.RadioButton rbNoInvertDrive;
        private System.Windows.Forms.RadioButton rbInvertDrive;
        private System.Windows.Forms.GroupBox grpSenseDir;
        private System.Windows.Forms.RadioButton rbNoInvertSense;
        private System.Windows.Forms.RadioButton rbInvertSense;
        private RemoteHandler.SimpleUpDown simpleUpDown1;
        private System.Windows.Forms.Panel panelSimpleMode;
        private RemoteHandler.SimpleUpDown lmcSimpleUpDown1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown nudStartHeight;
        private System.Windows.Forms.Button btnCurrentControlUp;
        private System.Windows.Forms.Button btnCurrentControlDown;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown nudEndHeight;
        private System.Windows.Forms.NumericUpDown nudTransmissionRatio;
        private System.Windows.Forms.TrackBar tbTMStrong;
        private RemoteHandler.SimpleUpDown simpleUpDown7;
        private System.Windows.Forms.Button btnReferenceMode;
        private System.Windows.Forms.Label lblRefmodeInfo;
        private System.Windows.Forms.TrackBar tbReferenceStrong;
        private System.Windows.Forms.Panel referenceModepanel;
        private RemoteHandler.SimpleUpDown simpleUpDown8;
        private System.Windows.Forms.Panel motorspecificationPanel;
        private System.Windows.Forms.Label lblOC;
        private System.Windows.Forms.Label lblPWM;
        private System.Windows.Forms.Button btnViewLevels;
        private System.Windows.Forms.TrackBar tbNormalmodeStrong;
        private System.Windows.Forms.Label lblNormalCurrent;
        private System.Windows.Forms.Button btnAutoSet;
        private System.Windows.Forms.Panel errorSettingPanel;
        private System.Windows.Forms.Panel panel2;
        private RemoteHandler.SliderControl slcurrentP;
        private RemoteHandler.SliderControl slcurrentI;
        private RemoteHandler.SliderControl slcurrentD;
        private RemoteHandler.SliderControl slcurrentPreScaler;
        private RemoteHandler.SliderControl slspeedP;
        private RemoteHandler.SliderControl slspeedI;
        private RemoteHandler.SliderControl slspeedD;
        private RemoteHandler.SliderControl slspeedPreScaler;
        private System.Windows.Forms.Button btnRestoreAll;
        private System.Windows.Forms.CheckBox chkWifi2;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.RadioButton rbDHCP;
        private System.Windows.Forms.RadioButton rbStaticIP;
        private System.Windows.Forms.GroupBox grpStatiIPSettings;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.TextBox txtNetMask;
        private System.Windows.Forms.TextBox txtGateWay;
        private System.Windows.Forms.TextBox txtDHCPIP;
        private System.Windows.Forms.TextBox txtDHCPNetMask;
        private System.Windows.Forms.TextBox txtDHCPGateWay;
        private System.Windows.Forms.TextBox txtSSID;
        private System.Windows.Forms.TextBox txtPSK;
        private System.Windows.Forms.NumericUpDown nudServicePort;
        private System.Windows.Forms.Button btnApplyWifi;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSaveTofile;
    }
}
