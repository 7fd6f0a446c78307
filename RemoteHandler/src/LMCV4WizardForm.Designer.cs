namespace RemoteHandler
{
    partial class LMCV4WizardForm
    {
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
            this.tabPage3 = new System.Windows.Forms.TabPage();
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
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.rbLMC1CH = new System.Windows.Forms.RadioButton();
            this.rbLMC2CH = new System.Windows.Forms.RadioButton();
            this.rbLMC3CH = new System.Windows.Forms.RadioButton();
            this.rbLMC4CH = new System.Windows.Forms.RadioButton();
            this.grpLMC1GRP = new System.Windows.Forms.GroupBox();
            this.chkGrp0M1 = new System.Windows.Forms.CheckBox();
            this.chkGrp0M2 = new System.Windows.Forms.CheckBox();
            this.chkGrp0M3 = new System.Windows.Forms.CheckBox();
            this.chkGrp0M4 = new System.Windows.Forms.CheckBox();
            this.grpLMC2GRP = new System.Windows.Forms.GroupBox();
            this.chkGrp1M2 = new System.Windows.Forms.CheckBox();
            this.chkGrp1M3 = new System.Windows.Forms.CheckBox();
            this.chkGrp1M4 = new System.Windows.Forms.CheckBox();
            this.grpLMC3GRP = new System.Windows.Forms.GroupBox();
            this.chkGrp2M3 = new System.Windows.Forms.CheckBox();
            this.chkGrp2M4 = new System.Windows.Forms.CheckBox();
            this.grpLMC4GRP = new System.Windows.Forms.GroupBox();
            this.chkGrp3M4 = new System.Windows.Forms.CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.rbNodigital = new System.Windows.Forms.RadioButton();
            this.pbLD2 = new System.Windows.Forms.PictureBox();
            this.rbLD2 = new System.Windows.Forms.RadioButton();
            this.pbLD64m1d = new System.Windows.Forms.PictureBox();
            this.rbLD64m1d = new System.Windows.Forms.RadioButton();
            this.pbLD62m2d = new System.Windows.Forms.PictureBox();
            this.rbLD62m2d = new System.Windows.Forms.RadioButton();
            this.pbLD63d = new System.Windows.Forms.PictureBox();
            this.rbLD63d = new System.Windows.Forms.RadioButton();
            this.grpAnalog = new System.Windows.Forms.GroupBox();
            this.rbNoAnalog = new System.Windows.Forms.RadioButton();
            this.pbLM21d = new System.Windows.Forms.PictureBox();
            this.rbLM21d = new System.Windows.Forms.RadioButton();
            this.lblLM21dGroup = new System.Windows.Forms.Label();
            this.pbLM42m1d = new System.Windows.Forms.PictureBox();
            this.rbLM42m1d = new System.Windows.Forms.RadioButton();
            this.lblLM42m1dGroup = new System.Windows.Forms.Label();
            this.pbLM42d = new System.Windows.Forms.PictureBox();
            this.rbLM42d = new System.Windows.Forms.RadioButton();
            this.lblLM42dGroup = new System.Windows.Forms.Label();
            this.lblGrouWarning = new System.Windows.Forms.Label();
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
            this.btnResetPosition = new System.Windows.Forms.Button();
            this.simpleUpDown7 = new RemoteHandler.SimpleUpDown();
            this.btnReferenceMode = new System.Windows.Forms.Button();
            this.lblRefmodeInfo = new System.Windows.Forms.Label();
            this.referenceModepanel = new System.Windows.Forms.Panel();
            this.simpleUpDown8 = new RemoteHandler.SimpleUpDown();
            this.motorspecificationPanel = new System.Windows.Forms.Panel();
            this.lblOC = new System.Windows.Forms.Label();
            this.lblGyroX = new System.Windows.Forms.Label();
            this.lblGyroY = new System.Windows.Forms.Label();
            this.lblGyroZ = new System.Windows.Forms.Label();
            this.btnViewLevels = new System.Windows.Forms.Button();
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
            this.slPositionP = new RemoteHandler.SliderControl();
            this.slPositionI = new RemoteHandler.SliderControl();
            this.slPositionD = new RemoteHandler.SliderControl();
            this.slPositionPreScaler = new RemoteHandler.SliderControl();
            this.slPositionRange = new RemoteHandler.SliderControl();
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
            this.mainTab.Controls.Add(this.tabPage3);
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
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox18);
            this.tabPage3.Controls.Add(this.grpLMC1GRP);
            this.tabPage3.Controls.Add(this.grpLMC2GRP);
            this.tabPage3.Controls.Add(this.grpLMC3GRP);
            this.tabPage3.Controls.Add(this.grpLMC4GRP);
            this.tabPage3.Controls.Add(this.groupBox16);
            this.tabPage3.Controls.Add(this.grpAnalog);
            this.tabPage3.Controls.Add(this.lblGrouWarning);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Tag = "Groups";
            this.tabPage3.Text = "Groups";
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
            this.tabTMRatio.Controls.Add(this.btnResetPosition);
            this.tabTMRatio.Controls.Add(this.simpleUpDown7);
            this.tabTMRatio.Name = "tabTMRatio";
            this.tabTMRatio.Tag = "DistanceSetup";
            this.tabTMRatio.Text = "DistanceSetup";
            // 
            // tabReferenceMode
            // 
            this.tabReferenceMode.Controls.Add(this.btnReferenceMode);
            this.tabReferenceMode.Controls.Add(this.lblRefmodeInfo);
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
            this.tabPage5.Controls.Add(this.lblGyroX);
            this.tabPage5.Controls.Add(this.lblGyroY);
            this.tabPage5.Controls.Add(this.lblGyroZ);
            this.tabPage5.Controls.Add(this.btnViewLevels);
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
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.pictureBox15);
            this.groupBox18.Controls.Add(this.pictureBox22);
            this.groupBox18.Controls.Add(this.pictureBox23);
            this.groupBox18.Controls.Add(this.pictureBox24);
            this.groupBox18.Controls.Add(this.rbLMC1CH);
            this.groupBox18.Controls.Add(this.rbLMC2CH);
            this.groupBox18.Controls.Add(this.rbLMC3CH);
            this.groupBox18.Controls.Add(this.rbLMC4CH);
            this.groupBox18.Location = new System.Drawing.Point(8, 8);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(360, 110);
            this.groupBox18.Text = "Channels";
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(10, 20);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(75, 50);
            this.pictureBox15.Tag = "1";
            this.pictureBox15.Click += new System.EventHandler(this.PbMOT_Click);
            // 
            // pictureBox22
            // 
            this.pictureBox22.Location = new System.Drawing.Point(95, 20);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(75, 50);
            this.pictureBox22.Tag = "2";
            this.pictureBox22.Click += new System.EventHandler(this.PbMOT_Click);
            // 
            // pictureBox23
            // 
            this.pictureBox23.Location = new System.Drawing.Point(180, 20);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(75, 50);
            this.pictureBox23.Tag = "3";
            this.pictureBox23.Click += new System.EventHandler(this.PbMOT_Click);
            // 
            // pictureBox24
            // 
            this.pictureBox24.Location = new System.Drawing.Point(265, 20);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(75, 50);
            this.pictureBox24.Tag = "4";
            this.pictureBox24.Click += new System.EventHandler(this.PbMOT_Click);
            // 
            // rbLMC1CH
            // 
            this.rbLMC1CH.Location = new System.Drawing.Point(10, 75);
            this.rbLMC1CH.Name = "rbLMC1CH";
            this.rbLMC1CH.Size = new System.Drawing.Size(80, 24);
            this.rbLMC1CH.Tag = "1";
            this.rbLMC1CH.Text = "1 CH";
            this.rbLMC1CH.CheckedChanged += new System.EventHandler(this.RbLMC2CH_CheckedChanged);
            // 
            // rbLMC2CH
            // 
            this.rbLMC2CH.Location = new System.Drawing.Point(95, 75);
            this.rbLMC2CH.Name = "rbLMC2CH";
            this.rbLMC2CH.Size = new System.Drawing.Size(80, 24);
            this.rbLMC2CH.Tag = "2";
            this.rbLMC2CH.Text = "2 CH";
            this.rbLMC2CH.CheckedChanged += new System.EventHandler(this.RbLMC2CH_CheckedChanged);
            // 
            // rbLMC3CH
            // 
            this.rbLMC3CH.Location = new System.Drawing.Point(180, 75);
            this.rbLMC3CH.Name = "rbLMC3CH";
            this.rbLMC3CH.Size = new System.Drawing.Size(80, 24);
            this.rbLMC3CH.Tag = "3";
            this.rbLMC3CH.Text = "3 CH";
            this.rbLMC3CH.CheckedChanged += new System.EventHandler(this.RbLMC2CH_CheckedChanged);
            // 
            // rbLMC4CH
            // 
            this.rbLMC4CH.Location = new System.Drawing.Point(265, 75);
            this.rbLMC4CH.Name = "rbLMC4CH";
            this.rbLMC4CH.Size = new System.Drawing.Size(80, 24);
            this.rbLMC4CH.Tag = "4";
            this.rbLMC4CH.Text = "4 CH";
            this.rbLMC4CH.CheckedChanged += new System.EventHandler(this.RbLMC2CH_CheckedChanged);
            // 
            // grpLMC1GRP
            // 
            this.grpLMC1GRP.Controls.Add(this.chkGrp0M1);
            this.grpLMC1GRP.Controls.Add(this.chkGrp0M2);
            this.grpLMC1GRP.Controls.Add(this.chkGrp0M3);
            this.grpLMC1GRP.Controls.Add(this.chkGrp0M4);
            this.grpLMC1GRP.Location = new System.Drawing.Point(380, 8);
            this.grpLMC1GRP.Name = "grpLMC1GRP";
            this.grpLMC1GRP.Size = new System.Drawing.Size(95, 110);
            this.grpLMC1GRP.Text = "Group 1";
            // 
            // chkGrp0M1
            // 
            this.chkGrp0M1.Location = new System.Drawing.Point(10, 18);
            this.chkGrp0M1.Name = "chkGrp0M1";
            this.chkGrp0M1.Size = new System.Drawing.Size(80, 22);
            this.chkGrp0M1.Tag = "0-0";
            this.chkGrp0M1.Text = "Motor 1";
            this.chkGrp0M1.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // chkGrp0M2
            // 
            this.chkGrp0M2.Location = new System.Drawing.Point(10, 40);
            this.chkGrp0M2.Name = "chkGrp0M2";
            this.chkGrp0M2.Size = new System.Drawing.Size(80, 22);
            this.chkGrp0M2.Tag = "0-1";
            this.chkGrp0M2.Text = "Motor 2";
            this.chkGrp0M2.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // chkGrp0M3
            // 
            this.chkGrp0M3.Location = new System.Drawing.Point(10, 62);
            this.chkGrp0M3.Name = "chkGrp0M3";
            this.chkGrp0M3.Size = new System.Drawing.Size(80, 22);
            this.chkGrp0M3.Tag = "0-2";
            this.chkGrp0M3.Text = "Motor 3";
            this.chkGrp0M3.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // chkGrp0M4
            // 
            this.chkGrp0M4.Location = new System.Drawing.Point(10, 84);
            this.chkGrp0M4.Name = "chkGrp0M4";
            this.chkGrp0M4.Size = new System.Drawing.Size(80, 22);
            this.chkGrp0M4.Tag = "0-3";
            this.chkGrp0M4.Text = "Motor 4";
            this.chkGrp0M4.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // grpLMC2GRP
            // 
            this.grpLMC2GRP.Controls.Add(this.chkGrp1M2);
            this.grpLMC2GRP.Controls.Add(this.chkGrp1M3);
            this.grpLMC2GRP.Controls.Add(this.chkGrp1M4);
            this.grpLMC2GRP.Location = new System.Drawing.Point(478, 8);
            this.grpLMC2GRP.Name = "grpLMC2GRP";
            this.grpLMC2GRP.Size = new System.Drawing.Size(95, 110);
            this.grpLMC2GRP.Text = "Group 2";
            // 
            // chkGrp1M2
            // 
            this.chkGrp1M2.Location = new System.Drawing.Point(10, 40);
            this.chkGrp1M2.Name = "chkGrp1M2";
            this.chkGrp1M2.Size = new System.Drawing.Size(80, 22);
            this.chkGrp1M2.Tag = "1-1";
            this.chkGrp1M2.Text = "Motor 2";
            this.chkGrp1M2.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // chkGrp1M3
            // 
            this.chkGrp1M3.Location = new System.Drawing.Point(10, 62);
            this.chkGrp1M3.Name = "chkGrp1M3";
            this.chkGrp1M3.Size = new System.Drawing.Size(80, 22);
            this.chkGrp1M3.Tag = "1-2";
            this.chkGrp1M3.Text = "Motor 3";
            this.chkGrp1M3.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // chkGrp1M4
            // 
            this.chkGrp1M4.Location = new System.Drawing.Point(10, 84);
            this.chkGrp1M4.Name = "chkGrp1M4";
            this.chkGrp1M4.Size = new System.Drawing.Size(80, 22);
            this.chkGrp1M4.Tag = "1-3";
            this.chkGrp1M4.Text = "Motor 4";
            this.chkGrp1M4.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // grpLMC3GRP
            // 
            this.grpLMC3GRP.Controls.Add(this.chkGrp2M3);
            this.grpLMC3GRP.Controls.Add(this.chkGrp2M4);
            this.grpLMC3GRP.Location = new System.Drawing.Point(576, 8);
            this.grpLMC3GRP.Name = "grpLMC3GRP";
            this.grpLMC3GRP.Size = new System.Drawing.Size(95, 110);
            this.grpLMC3GRP.Text = "Group 3";
            // 
            // chkGrp2M3
            // 
            this.chkGrp2M3.Location = new System.Drawing.Point(10, 62);
            this.chkGrp2M3.Name = "chkGrp2M3";
            this.chkGrp2M3.Size = new System.Drawing.Size(80, 22);
            this.chkGrp2M3.Tag = "2-2";
            this.chkGrp2M3.Text = "Motor 3";
            this.chkGrp2M3.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // chkGrp2M4
            // 
            this.chkGrp2M4.Location = new System.Drawing.Point(10, 84);
            this.chkGrp2M4.Name = "chkGrp2M4";
            this.chkGrp2M4.Size = new System.Drawing.Size(80, 22);
            this.chkGrp2M4.Tag = "2-3";
            this.chkGrp2M4.Text = "Motor 4";
            this.chkGrp2M4.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // grpLMC4GRP
            // 
            this.grpLMC4GRP.Controls.Add(this.chkGrp3M4);
            this.grpLMC4GRP.Location = new System.Drawing.Point(674, 8);
            this.grpLMC4GRP.Name = "grpLMC4GRP";
            this.grpLMC4GRP.Size = new System.Drawing.Size(95, 110);
            this.grpLMC4GRP.Text = "Group 4";
            // 
            // chkGrp3M4
            // 
            this.chkGrp3M4.Location = new System.Drawing.Point(10, 84);
            this.chkGrp3M4.Name = "chkGrp3M4";
            this.chkGrp3M4.Size = new System.Drawing.Size(80, 22);
            this.chkGrp3M4.Tag = "3-3";
            this.chkGrp3M4.Text = "Motor 4";
            this.chkGrp3M4.CheckedChanged += new System.EventHandler(this.ChkGrp0M1_CheckedChanged);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.rbNodigital);
            this.groupBox16.Controls.Add(this.pbLD2);
            this.groupBox16.Controls.Add(this.rbLD2);
            this.groupBox16.Controls.Add(this.pbLD64m1d);
            this.groupBox16.Controls.Add(this.rbLD64m1d);
            this.groupBox16.Controls.Add(this.pbLD62m2d);
            this.groupBox16.Controls.Add(this.rbLD62m2d);
            this.groupBox16.Controls.Add(this.pbLD63d);
            this.groupBox16.Controls.Add(this.rbLD63d);
            this.groupBox16.Location = new System.Drawing.Point(8, 125);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(375, 270);
            this.groupBox16.Text = "Digital keypad";
            // 
            // rbNodigital
            // 
            this.rbNodigital.Location = new System.Drawing.Point(80, 20);
            this.rbNodigital.Name = "rbNodigital";
            this.rbNodigital.Tag = "0";
            this.rbNodigital.Text = "None";
            this.rbNodigital.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // pbLD2
            // 
            this.pbLD2.Location = new System.Drawing.Point(10, 50);
            this.pbLD2.Name = "pbLD2";
            this.pbLD2.Size = new System.Drawing.Size(60, 50);
            this.pbLD2.Tag = "1";
            this.pbLD2.Click += new System.EventHandler(this.PbLD_Click);
            // 
            // rbLD2
            // 
            this.rbLD2.Location = new System.Drawing.Point(80, 63);
            this.rbLD2.Name = "rbLD2";
            this.rbLD2.Tag = "1";
            this.rbLD2.Text = "LD2";
            this.rbLD2.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // pbLD64m1d
            // 
            this.pbLD64m1d.Location = new System.Drawing.Point(10, 105);
            this.pbLD64m1d.Name = "pbLD64m1d";
            this.pbLD64m1d.Size = new System.Drawing.Size(60, 50);
            this.pbLD64m1d.Tag = "2";
            this.pbLD64m1d.Click += new System.EventHandler(this.PbLD_Click);
            // 
            // rbLD64m1d
            // 
            this.rbLD64m1d.Location = new System.Drawing.Point(80, 118);
            this.rbLD64m1d.Name = "rbLD64m1d";
            this.rbLD64m1d.Tag = "2";
            this.rbLD64m1d.Text = "LD64m1d";
            this.rbLD64m1d.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // pbLD62m2d
            // 
            this.pbLD62m2d.Location = new System.Drawing.Point(10, 160);
            this.pbLD62m2d.Name = "pbLD62m2d";
            this.pbLD62m2d.Size = new System.Drawing.Size(60, 50);
            this.pbLD62m2d.Tag = "4";
            this.pbLD62m2d.Click += new System.EventHandler(this.PbLD_Click);
            // 
            // rbLD62m2d
            // 
            this.rbLD62m2d.Location = new System.Drawing.Point(80, 173);
            this.rbLD62m2d.Name = "rbLD62m2d";
            this.rbLD62m2d.Tag = "4";
            this.rbLD62m2d.Text = "LD62m2d";
            this.rbLD62m2d.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // pbLD63d
            // 
            this.pbLD63d.Location = new System.Drawing.Point(10, 215);
            this.pbLD63d.Name = "pbLD63d";
            this.pbLD63d.Size = new System.Drawing.Size(60, 50);
            this.pbLD63d.Tag = "8";
            this.pbLD63d.Click += new System.EventHandler(this.PbLD_Click);
            // 
            // rbLD63d
            // 
            this.rbLD63d.Location = new System.Drawing.Point(80, 228);
            this.rbLD63d.Name = "rbLD63d";
            this.rbLD63d.Tag = "8";
            this.rbLD63d.Text = "LD63d";
            this.rbLD63d.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // grpAnalog
            // 
            this.grpAnalog.Controls.Add(this.rbNoAnalog);
            this.grpAnalog.Controls.Add(this.pbLM21d);
            this.grpAnalog.Controls.Add(this.rbLM21d);
            this.grpAnalog.Controls.Add(this.lblLM21dGroup);
            this.grpAnalog.Controls.Add(this.pbLM42m1d);
            this.grpAnalog.Controls.Add(this.rbLM42m1d);
            this.grpAnalog.Controls.Add(this.lblLM42m1dGroup);
            this.grpAnalog.Controls.Add(this.pbLM42d);
            this.grpAnalog.Controls.Add(this.rbLM42d);
            this.grpAnalog.Controls.Add(this.lblLM42dGroup);
            this.grpAnalog.Location = new System.Drawing.Point(393, 125);
            this.grpAnalog.Name = "grpAnalog";
            this.grpAnalog.Size = new System.Drawing.Size(375, 270);
            this.grpAnalog.Text = "Analog keypad";
            // 
            // rbNoAnalog
            // 
            this.rbNoAnalog.Location = new System.Drawing.Point(80, 20);
            this.rbNoAnalog.Name = "rbNoAnalog";
            this.rbNoAnalog.Tag = "0";
            this.rbNoAnalog.Text = "None";
            this.rbNoAnalog.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // pbLM21d
            // 
            this.pbLM21d.Location = new System.Drawing.Point(10, 50);
            this.pbLM21d.Name = "pbLM21d";
            this.pbLM21d.Size = new System.Drawing.Size(60, 50);
            this.pbLM21d.Tag = "16";
            this.pbLM21d.Click += new System.EventHandler(this.PbLD_Click);
            // 
            // rbLM21d
            // 
            this.rbLM21d.Location = new System.Drawing.Point(80, 63);
            this.rbLM21d.Name = "rbLM21d";
            this.rbLM21d.Tag = "16";
            this.rbLM21d.Text = "LM21d";
            this.rbLM21d.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // lblLM21dGroup
            // 
            this.lblLM21dGroup.Location = new System.Drawing.Point(190, 67);
            this.lblLM21dGroup.Name = "lblLM21dGroup";
            this.lblLM21dGroup.Size = new System.Drawing.Size(150, 20);
            // 
            // pbLM42m1d
            // 
            this.pbLM42m1d.Location = new System.Drawing.Point(10, 105);
            this.pbLM42m1d.Name = "pbLM42m1d";
            this.pbLM42m1d.Size = new System.Drawing.Size(60, 50);
            this.pbLM42m1d.Tag = "32";
            this.pbLM42m1d.Click += new System.EventHandler(this.PbLD_Click);
            // 
            // rbLM42m1d
            // 
            this.rbLM42m1d.Location = new System.Drawing.Point(80, 118);
            this.rbLM42m1d.Name = "rbLM42m1d";
            this.rbLM42m1d.Tag = "32";
            this.rbLM42m1d.Text = "LM42m1d";
            this.rbLM42m1d.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // lblLM42m1dGroup
            // 
            this.lblLM42m1dGroup.Location = new System.Drawing.Point(190, 122);
            this.lblLM42m1dGroup.Name = "lblLM42m1dGroup";
            this.lblLM42m1dGroup.Size = new System.Drawing.Size(150, 20);
            // 
            // pbLM42d
            // 
            this.pbLM42d.Location = new System.Drawing.Point(10, 160);
            this.pbLM42d.Name = "pbLM42d";
            this.pbLM42d.Size = new System.Drawing.Size(60, 50);
            this.pbLM42d.Tag = "64";
            this.pbLM42d.Click += new System.EventHandler(this.PbLD_Click);
            // 
            // rbLM42d
            // 
            this.rbLM42d.Location = new System.Drawing.Point(80, 173);
            this.rbLM42d.Name = "rbLM42d";
            this.rbLM42d.Tag = "64";
            this.rbLM42d.Text = "LM42d";
            this.rbLM42d.CheckedChanged += new System.EventHandler(this.RbLD_CheckedChanged);
            // 
            // lblLM42dGroup
            // 
            this.lblLM42dGroup.Location = new System.Drawing.Point(190, 177);
            this.lblLM42dGroup.Name = "lblLM42dGroup";
            this.lblLM42dGroup.Size = new System.Drawing.Size(150, 20);
            // 
            // lblGrouWarning
            // 
            this.lblGrouWarning.Location = new System.Drawing.Point(8, 400);
            this.lblGrouWarning.Name = "lblGrouWarning";
            this.lblGrouWarning.Size = new System.Drawing.Size(400, 20);
            this.lblGrouWarning.Visible = false;
            this.lblGrouWarning.Text = "The groups do not match the keypads";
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
            this.btnMoveALittleBit.Click += new System.EventHandler(this.btnMoveALittleBit_Click);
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
            // btnResetPosition
            // 
            this.btnResetPosition.Location = new System.Drawing.Point(8, 200);
            this.btnResetPosition.Name = "btnResetPosition";
            this.btnResetPosition.Size = new System.Drawing.Size(120, 23);
            this.btnResetPosition.Text = "Reset position";
            this.btnResetPosition.Click += new System.EventHandler(this.BtnResetPosition_Click);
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
            // referenceModepanel
            // 
            this.referenceModepanel.Location = new System.Drawing.Point(8, 60);
            this.referenceModepanel.Name = "referenceModepanel";
            this.referenceModepanel.Size = new System.Drawing.Size(530, 370);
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
            // lblGyroX
            // 
            this.lblGyroX.Location = new System.Drawing.Point(550, 33);
            this.lblGyroX.Name = "lblGyroX";
            this.lblGyroX.Text = "0";
            // 
            // lblGyroY
            // 
            this.lblGyroY.Location = new System.Drawing.Point(550, 58);
            this.lblGyroY.Name = "lblGyroY";
            this.lblGyroY.Text = "0";
            // 
            // lblGyroZ
            // 
            this.lblGyroZ.Location = new System.Drawing.Point(550, 83);
            this.lblGyroZ.Name = "lblGyroZ";
            this.lblGyroZ.Text = "0";
            // 
            // btnViewLevels
            // 
            this.btnViewLevels.Location = new System.Drawing.Point(550, 110);
            this.btnViewLevels.Name = "btnViewLevels";
            this.btnViewLevels.Text = "View levels";
            this.btnViewLevels.Click += new System.EventHandler(this.btnViewLevels_Click);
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
            this.panel2.Controls.Add(this.slPositionP);
            this.panel2.Controls.Add(this.slPositionI);
            this.panel2.Controls.Add(this.slPositionD);
            this.panel2.Controls.Add(this.slPositionPreScaler);
            this.panel2.Controls.Add(this.slPositionRange);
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
            // slPositionP
            // 
            this.slPositionP.Location = new System.Drawing.Point(0, 240);
            this.slPositionP.Name = "slPositionP";
            this.slPositionP.Size = new System.Drawing.Size(495, 28);
            this.slPositionP.FieldKey = "GroupSpecification.Gx.Position.Kp";
            this.slPositionP.Label = "Position.Kp";
            // 
            // slPositionI
            // 
            this.slPositionI.Location = new System.Drawing.Point(0, 270);
            this.slPositionI.Name = "slPositionI";
            this.slPositionI.Size = new System.Drawing.Size(495, 28);
            this.slPositionI.FieldKey = "GroupSpecification.Gx.Position.Ki";
            this.slPositionI.Label = "Position.Ki";
            // 
            // slPositionD
            // 
            this.slPositionD.Location = new System.Drawing.Point(0, 300);
            this.slPositionD.Name = "slPositionD";
            this.slPositionD.Size = new System.Drawing.Size(495, 28);
            this.slPositionD.FieldKey = "GroupSpecification.Gx.Position.Kd";
            this.slPositionD.Label = "Position.Kd";
            // 
            // slPositionPreScaler
            // 
            this.slPositionPreScaler.Location = new System.Drawing.Point(0, 330);
            this.slPositionPreScaler.Name = "slPositionPreScaler";
            this.slPositionPreScaler.Size = new System.Drawing.Size(495, 28);
            this.slPositionPreScaler.FieldKey = "GroupSpecification.Gx.Position.PreScaler";
            this.slPositionPreScaler.Label = "Position.PreScaler";
            // 
            // slPositionRange
            // 
            this.slPositionRange.Location = new System.Drawing.Point(0, 360);
            this.slPositionRange.Name = "slPositionRange";
            this.slPositionRange.Size = new System.Drawing.Size(495, 28);
            this.slPositionRange.FieldKey = "GroupSpecification.Gx.Position.Range";
            this.slPositionRange.Label = "Position.Range";
            // 
            // btnRestoreAll
            // 
            this.btnRestoreAll.Location = new System.Drawing.Point(420, 395);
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
            // LMCV4WizardForm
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
            this.Name = "LMCV4WizardForm";
            this.Load += new System.EventHandler(this.WizardForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudStartHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTransmissionRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudServicePort)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
