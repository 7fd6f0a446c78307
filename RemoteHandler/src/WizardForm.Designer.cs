namespace RemoteHandler
{
    partial class WizardForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDeviceInfo = new System.Windows.Forms.Label();
            this.lblOEMTitle = new System.Windows.Forms.Label();
            this.lblComError = new System.Windows.Forms.Label();
            this.mainTab = new System.Windows.Forms.TabControl();
            this.appLogo = new System.Windows.Forms.PictureBox();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabStart = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.advtabPage1 = new System.Windows.Forms.TabPage();
            this.advtabPage3 = new System.Windows.Forms.TabPage();
            this.advtabPage5 = new System.Windows.Forms.TabPage();
            this.tabSafety = new System.Windows.Forms.TabPage();
            this.advtabPage6 = new System.Windows.Forms.TabPage();
            this.tabWifi = new System.Windows.Forms.TabPage();
            this.tabAdmin = new System.Windows.Forms.TabPage();
            this.tabFinished = new System.Windows.Forms.TabPage();
            this.rbStartNew = new System.Windows.Forms.RadioButton();
            this.rbOptimize = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbNoLimitSwitch = new System.Windows.Forms.RadioButton();
            this.rbLimitSwitch = new System.Windows.Forms.RadioButton();
            this.rbMiddleSwitch = new System.Windows.Forms.RadioButton();
            this.rbCurrSwitch = new System.Windows.Forms.RadioButton();
            this.mswitchPanel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.nudMiddleSwitchPosition = new System.Windows.Forms.NumericUpDown();
            this.lblLimitSwSum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudMaxTravel = new System.Windows.Forms.NumericUpDown();
            this.lblSumTravel = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.nudHeightOffset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudMotorControlLoopCount = new System.Windows.Forms.NumericUpDown();
            this.chkSyncedPWM = new System.Windows.Forms.CheckBox();
            this.chkOptosense = new System.Windows.Forms.CheckBox();
            this.chkGyroSense = new System.Windows.Forms.CheckBox();
            this.chkBluetooth = new System.Windows.Forms.CheckBox();
            this.chkWifi = new System.Windows.Forms.CheckBox();
            this.grpControllerName = new System.Windows.Forms.GroupBox();
            this.txtControllerName = new System.Windows.Forms.TextBox();
            this.grpBTTools = new System.Windows.Forms.GroupBox();
            this.cmbBTCommands = new System.Windows.Forms.ComboBox();
            this.btnBTStuff = new System.Windows.Forms.Button();
            this.panelHub = new System.Windows.Forms.Panel();
            this.grpHubPorts = new System.Windows.Forms.GroupBox();
            this.btnMoveALittleBit = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rbLowCurrent = new System.Windows.Forms.RadioButton();
            this.rbMidCurrent = new System.Windows.Forms.RadioButton();
            this.rbHighCurrent = new System.Windows.Forms.RadioButton();
            this.grpDirections = new System.Windows.Forms.GroupBox();
            this.rbDirectionUp = new System.Windows.Forms.RadioButton();
            this.rbDirectionDown = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.rbNoInvertDrive = new System.Windows.Forms.RadioButton();
            this.rbInvertDrive = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.rbNoInvertSense = new System.Windows.Forms.RadioButton();
            this.rbInvertSense = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.nudStartHeight = new System.Windows.Forms.NumericUpDown();
            this.btnCurrentControlUp = new System.Windows.Forms.Button();
            this.btnCurrentControlDown = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.nudEndHeight = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.nudTransmissionRatio = new System.Windows.Forms.NumericUpDown();
            this.label65 = new System.Windows.Forms.Label();
            this.nudTMRHeight = new System.Windows.Forms.NumericUpDown();
            this.btnResetPosition = new System.Windows.Forms.Button();
            this.btnReferenceMode = new System.Windows.Forms.Button();
            this.lblRefmodeInfo = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbRefRunDown = new System.Windows.Forms.RadioButton();
            this.rbRefRunUp = new System.Windows.Forms.RadioButton();
            this.rbRefRunBoth = new System.Windows.Forms.RadioButton();
            this.rbRefRunBothOnce = new System.Windows.Forms.RadioButton();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.chkRefMode2 = new System.Windows.Forms.CheckBox();
            this.chkRefMode4 = new System.Windows.Forms.CheckBox();
            this.chkReferenceMenu = new System.Windows.Forms.CheckBox();
            this.lblrefCurrentM1 = new System.Windows.Forms.Label();
            this.lblrefCurrentM2 = new System.Windows.Forms.Label();
            this.lblrefCurrentM3 = new System.Windows.Forms.Label();
            this.lblrefCurrentM4 = new System.Windows.Forms.Label();
            this.referenceModepanel = new System.Windows.Forms.Panel();
            this.tablespecificationPanel = new System.Windows.Forms.Panel();
            this.simpleUpDown2 = new RemoteHandler.SimpleUpDown();
            this.genericSettingsPanel = new System.Windows.Forms.Panel();
            this.simpleUpDown3 = new RemoteHandler.SimpleUpDown();
            this.userSettingPanel = new System.Windows.Forms.Panel();
            this.simpleUpDown6 = new RemoteHandler.SimpleUpDown();
            this.i2tSettingPanel = new System.Windows.Forms.Panel();
            this.simpleUpDown7 = new RemoteHandler.SimpleUpDown();
            this.collisionSettingPanel = new System.Windows.Forms.Panel();
            this.simpleUpDown5 = new RemoteHandler.SimpleUpDown();
            this.errorSettingPanel = new System.Windows.Forms.Panel();
            this.simpleUpDown8 = new RemoteHandler.SimpleUpDown();
            this.panelSafety = new System.Windows.Forms.Panel();
            this.simpleUpDown4 = new RemoteHandler.SimpleUpDown();
            this.simpleUpDown1 = new RemoteHandler.SimpleUpDown();
            this.btnViewLevels = new System.Windows.Forms.Button();
            this.btnAutoSet = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.lblOCM1 = new System.Windows.Forms.Label();
            this.lblOCM2 = new System.Windows.Forms.Label();
            this.lblOCM3 = new System.Windows.Forms.Label();
            this.lblOCM4 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lblGyroX = new System.Windows.Forms.Label();
            this.lblGyroY = new System.Windows.Forms.Label();
            this.lblGyroZ = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lblTiltX = new System.Windows.Forms.Label();
            this.lblTiltY = new System.Windows.Forms.Label();
            this.lblSafetyNotSupported = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.lblAnalogInputLevel = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.lblAnalogInputState = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.currentPIDPanel = new System.Windows.Forms.Panel();
            this.slcurrentP = new RemoteHandler.SliderControl();
            this.slcurrentI = new RemoteHandler.SliderControl();
            this.slcurrentD = new RemoteHandler.SliderControl();
            this.slcurrentPreScaler = new RemoteHandler.SliderControl();
            this.slspeedP = new RemoteHandler.SliderControl();
            this.slspeedI = new RemoteHandler.SliderControl();
            this.slspeedD = new RemoteHandler.SliderControl();
            this.slspeedPreScaler = new RemoteHandler.SliderControl();
            this.slSpeedRange = new RemoteHandler.SliderControl();
            this.slpositionP = new RemoteHandler.SliderControl();
            this.slpositionI = new RemoteHandler.SliderControl();
            this.slpositionD = new RemoteHandler.SliderControl();
            this.slpositionPreScaler = new RemoteHandler.SliderControl();
            this.slPositionRange = new RemoteHandler.SliderControl();
            this.btnRestoreAll = new System.Windows.Forms.Button();
            this.chkWifi2 = new System.Windows.Forms.CheckBox();
            this.rbDHCP = new System.Windows.Forms.RadioButton();
            this.rbStaticIP = new System.Windows.Forms.RadioButton();
            this.grpStatiIPSettings = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtNetMask = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtGateWay = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtSSID = new System.Windows.Forms.TextBox();
            this.labelpsk = new System.Windows.Forms.Label();
            this.txtPSK = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtDHCPIP = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtDHCPNetMask = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtDHCPGateWay = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.nudServicePort = new System.Windows.Forms.NumericUpDown();
            this.btnApplyWifi = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.panelAccessControl = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveTofile = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.btnSound = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Size = new System.Drawing.Size(400, 20);
            this.lblTitle.Text = "LTC Setup Wizard";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // lblDeviceInfo
            // 
            this.lblDeviceInfo.Location = new System.Drawing.Point(12, 30);
            this.lblDeviceInfo.Size = new System.Drawing.Size(560, 15);
            // 
            // lblOEMTitle
            // 
            this.lblOEMTitle.Location = new System.Drawing.Point(420, 9);
            this.lblOEMTitle.Size = new System.Drawing.Size(200, 20);
            this.lblOEMTitle.Visible = false;
            // 
            // lblComError
            // 
            this.lblComError.Location = new System.Drawing.Point(620, 9);
            this.lblComError.Size = new System.Drawing.Size(168, 20);
            this.lblComError.Visible = false;
            this.lblComError.Text = "Connection lost!";
            // 
            // mainTab
            // 
            this.mainTab.Controls.Add(this.tabStart);
            this.mainTab.Controls.Add(this.tabPage1);
            this.mainTab.Controls.Add(this.tabPage2);
            this.mainTab.Controls.Add(this.tabPage3);
            this.mainTab.Controls.Add(this.tabPage4);
            this.mainTab.Controls.Add(this.tabPage5);
            this.mainTab.Controls.Add(this.tabPage9);
            this.mainTab.Controls.Add(this.tabPage10);
            this.mainTab.Controls.Add(this.advtabPage1);
            this.mainTab.Controls.Add(this.advtabPage3);
            this.mainTab.Controls.Add(this.advtabPage5);
            this.mainTab.Controls.Add(this.tabSafety);
            this.mainTab.Controls.Add(this.advtabPage6);
            this.mainTab.Controls.Add(this.tabWifi);
            this.mainTab.Controls.Add(this.tabAdmin);
            this.mainTab.Controls.Add(this.tabFinished);
            this.mainTab.Location = new System.Drawing.Point(0, 50);
            this.mainTab.Size = new System.Drawing.Size(800, 470);
            this.mainTab.SelectedIndexChanged += new System.EventHandler(this.wizardTab_SelectedIndexChanged);
            this.mainTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.wizardTab_Selecting);
            // 
            // appLogo
            // 
            this.appLogo.Location = new System.Drawing.Point(12, 524);
            this.appLogo.Size = new System.Drawing.Size(150, 50);
            this.appLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(470, 538);
            this.btnPrev.Size = new System.Drawing.Size(75, 25);
            this.btnPrev.Text = "< Back";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(551, 538);
            this.btnNext.Size = new System.Drawing.Size(75, 25);
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(551, 538);
            this.btnFinish.Size = new System.Drawing.Size(75, 25);
            this.btnFinish.Visible = false;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(713, 538);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabStart
            // 
            this.tabStart.Controls.Add(this.rbStartNew);
            this.tabStart.Controls.Add(this.rbOptimize);
            this.tabStart.Tag = "Start";
            this.tabStart.Text = "Start";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.mswitchPanel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.nudMaxTravel);
            this.tabPage1.Controls.Add(this.lblSumTravel);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.nudHeightOffset);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.nudMotorControlLoopCount);
            this.tabPage1.Controls.Add(this.chkSyncedPWM);
            this.tabPage1.Controls.Add(this.chkOptosense);
            this.tabPage1.Controls.Add(this.chkGyroSense);
            this.tabPage1.Controls.Add(this.chkBluetooth);
            this.tabPage1.Controls.Add(this.chkWifi);
            this.tabPage1.Controls.Add(this.grpControllerName);
            this.tabPage1.Controls.Add(this.grpBTTools);
            this.tabPage1.Controls.Add(this.panelHub);
            this.tabPage1.Tag = "Basic";
            this.tabPage1.Text = "Basic";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnMoveALittleBit);
            this.tabPage2.Controls.Add(this.groupBox12);
            this.tabPage2.Controls.Add(this.grpDirections);
            this.tabPage2.Controls.Add(this.groupBox14);
            this.tabPage2.Controls.Add(this.groupBox13);
            this.tabPage2.Tag = "Directions";
            this.tabPage2.Text = "Directions";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.btnCurrentControlUp);
            this.tabPage3.Controls.Add(this.btnCurrentControlDown);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.nudTransmissionRatio);
            this.tabPage3.Controls.Add(this.label65);
            this.tabPage3.Controls.Add(this.nudTMRHeight);
            this.tabPage3.Controls.Add(this.btnResetPosition);
            this.tabPage3.Tag = "DistanceSetup";
            this.tabPage3.Text = "Distance";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnReferenceMode);
            this.tabPage4.Controls.Add(this.lblRefmodeInfo);
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Controls.Add(this.groupBox15);
            this.tabPage4.Controls.Add(this.chkReferenceMenu);
            this.tabPage4.Controls.Add(this.lblrefCurrentM1);
            this.tabPage4.Controls.Add(this.lblrefCurrentM2);
            this.tabPage4.Controls.Add(this.lblrefCurrentM3);
            this.tabPage4.Controls.Add(this.lblrefCurrentM4);
            this.tabPage4.Controls.Add(this.referenceModepanel);
            this.tabPage4.Controls.Add(this.simpleUpDown1);
            this.tabPage4.Tag = "ReferenceMode";
            this.tabPage4.Text = "Reference";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tablespecificationPanel);
            this.tabPage5.Controls.Add(this.simpleUpDown2);
            this.tabPage5.Tag = "TableSpecificSettings";
            this.tabPage5.Text = "Table";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.genericSettingsPanel);
            this.tabPage9.Controls.Add(this.simpleUpDown3);
            this.tabPage9.Tag = "GenericSettings";
            this.tabPage9.Text = "Generic";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.userSettingPanel);
            this.tabPage10.Controls.Add(this.simpleUpDown6);
            this.tabPage10.Tag = "UserSettings";
            this.tabPage10.Text = "User";
            // 
            // advtabPage1
            // 
            this.advtabPage1.Controls.Add(this.i2tSettingPanel);
            this.advtabPage1.Controls.Add(this.simpleUpDown7);
            this.advtabPage1.Tag = "I2tSettings";
            this.advtabPage1.Text = "I2t";
            // 
            // advtabPage3
            // 
            this.advtabPage3.Controls.Add(this.collisionSettingPanel);
            this.advtabPage3.Controls.Add(this.simpleUpDown5);
            this.advtabPage3.Controls.Add(this.btnViewLevels);
            this.advtabPage3.Controls.Add(this.btnAutoSet);
            this.advtabPage3.Controls.Add(this.label44);
            this.advtabPage3.Controls.Add(this.lblOCM1);
            this.advtabPage3.Controls.Add(this.lblOCM2);
            this.advtabPage3.Controls.Add(this.lblOCM3);
            this.advtabPage3.Controls.Add(this.lblOCM4);
            this.advtabPage3.Controls.Add(this.label45);
            this.advtabPage3.Controls.Add(this.lblGyroX);
            this.advtabPage3.Controls.Add(this.lblGyroY);
            this.advtabPage3.Controls.Add(this.lblGyroZ);
            this.advtabPage3.Controls.Add(this.label46);
            this.advtabPage3.Controls.Add(this.lblTiltX);
            this.advtabPage3.Controls.Add(this.lblTiltY);
            this.advtabPage3.Tag = "CollisionSettings";
            this.advtabPage3.Text = "Collision";
            // 
            // advtabPage5
            // 
            this.advtabPage5.Controls.Add(this.errorSettingPanel);
            this.advtabPage5.Controls.Add(this.simpleUpDown8);
            this.advtabPage5.Tag = "ErrorSettings";
            this.advtabPage5.Text = "Error";
            // 
            // tabSafety
            // 
            this.tabSafety.Controls.Add(this.panelSafety);
            this.tabSafety.Controls.Add(this.simpleUpDown4);
            this.tabSafety.Controls.Add(this.lblSafetyNotSupported);
            this.tabSafety.Controls.Add(this.label60);
            this.tabSafety.Controls.Add(this.lblAnalogInputLevel);
            this.tabSafety.Controls.Add(this.label62);
            this.tabSafety.Controls.Add(this.lblAnalogInputState);
            this.tabSafety.Tag = "SafetySettings";
            this.tabSafety.Text = "Safety";
            // 
            // advtabPage6
            // 
            this.advtabPage6.Controls.Add(this.panel2);
            this.advtabPage6.Tag = "AdjustmentsSettings";
            this.advtabPage6.Text = "Adjustments";
            // 
            // tabWifi
            // 
            this.tabWifi.Controls.Add(this.chkWifi2);
            this.tabWifi.Controls.Add(this.rbDHCP);
            this.tabWifi.Controls.Add(this.rbStaticIP);
            this.tabWifi.Controls.Add(this.grpStatiIPSettings);
            this.tabWifi.Controls.Add(this.groupBox9);
            this.tabWifi.Controls.Add(this.groupBox10);
            this.tabWifi.Controls.Add(this.label35);
            this.tabWifi.Controls.Add(this.nudServicePort);
            this.tabWifi.Controls.Add(this.btnApplyWifi);
            this.tabWifi.Tag = "WifiSettings";
            this.tabWifi.Text = "Wi-Fi";
            // 
            // tabAdmin
            // 
            this.tabAdmin.Controls.Add(this.label52);
            this.tabAdmin.Controls.Add(this.panelAccessControl);
            this.tabAdmin.Tag = "AdminPage";
            this.tabAdmin.Text = "Admin";
            // 
            // tabFinished
            // 
            this.tabFinished.Controls.Add(this.label11);
            this.tabFinished.Controls.Add(this.btnSave);
            this.tabFinished.Controls.Add(this.btnSaveTofile);
            this.tabFinished.Controls.Add(this.btnRestart);
            this.tabFinished.Controls.Add(this.btnSound);
            this.tabFinished.Tag = "Finish";
            this.tabFinished.Text = "Finish";
            // 
            // rbStartNew
            // 
            this.rbStartNew.Location = new System.Drawing.Point(20, 20);
            this.rbStartNew.Size = new System.Drawing.Size(400, 20);
            this.rbStartNew.Checked = true;
            this.rbStartNew.Text = "New setup of the table";
            // 
            // rbOptimize
            // 
            this.rbOptimize.Location = new System.Drawing.Point(20, 45);
            this.rbOptimize.Size = new System.Drawing.Size(400, 20);
            this.rbOptimize.Text = "Optimize the existing setup";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbNoLimitSwitch);
            this.groupBox1.Controls.Add(this.rbLimitSwitch);
            this.groupBox1.Controls.Add(this.rbMiddleSwitch);
            this.groupBox1.Controls.Add(this.rbCurrSwitch);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Size = new System.Drawing.Size(250, 125);
            this.groupBox1.Text = "Reference switch";
            // 
            // rbNoLimitSwitch
            // 
            this.rbNoLimitSwitch.Location = new System.Drawing.Point(10, 20);
            this.rbNoLimitSwitch.Size = new System.Drawing.Size(230, 20);
            this.rbNoLimitSwitch.Text = "No limit switch";
            this.rbNoLimitSwitch.CheckedChanged += new System.EventHandler(this.LimitSwitch_CheckedChanged);
            // 
            // rbLimitSwitch
            // 
            this.rbLimitSwitch.Location = new System.Drawing.Point(10, 45);
            this.rbLimitSwitch.Size = new System.Drawing.Size(230, 20);
            this.rbLimitSwitch.Text = "Limit switch";
            this.rbLimitSwitch.CheckedChanged += new System.EventHandler(this.LimitSwitch_CheckedChanged);
            // 
            // rbMiddleSwitch
            // 
            this.rbMiddleSwitch.Location = new System.Drawing.Point(10, 70);
            this.rbMiddleSwitch.Size = new System.Drawing.Size(230, 20);
            this.rbMiddleSwitch.Text = "Middle switch";
            this.rbMiddleSwitch.CheckedChanged += new System.EventHandler(this.LimitSwitch_CheckedChanged);
            // 
            // rbCurrSwitch
            // 
            this.rbCurrSwitch.Location = new System.Drawing.Point(10, 95);
            this.rbCurrSwitch.Size = new System.Drawing.Size(230, 20);
            this.rbCurrSwitch.Text = "Current limit";
            this.rbCurrSwitch.CheckedChanged += new System.EventHandler(this.LimitSwitch_CheckedChanged);
            // 
            // mswitchPanel
            // 
            this.mswitchPanel.Controls.Add(this.label12);
            this.mswitchPanel.Controls.Add(this.nudMiddleSwitchPosition);
            this.mswitchPanel.Controls.Add(this.lblLimitSwSum);
            this.mswitchPanel.Location = new System.Drawing.Point(10, 140);
            this.mswitchPanel.Size = new System.Drawing.Size(250, 50);
            this.mswitchPanel.Visible = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 5);
            this.label12.Size = new System.Drawing.Size(120, 15);
            this.label12.Text = "Middle switch [mm]";
            // 
            // nudMiddleSwitchPosition
            // 
            this.nudMiddleSwitchPosition.Location = new System.Drawing.Point(125, 3);
            this.nudMiddleSwitchPosition.Size = new System.Drawing.Size(80, 20);
            this.nudMiddleSwitchPosition.Maximum = 65535;
            this.nudMiddleSwitchPosition.Tag = "0";
            this.nudMiddleSwitchPosition.ValueChanged += new System.EventHandler(this.nudMiddleSwitchPosition_ValueChanged);
            // 
            // lblLimitSwSum
            // 
            this.lblLimitSwSum.Location = new System.Drawing.Point(0, 28);
            this.lblLimitSwSum.Size = new System.Drawing.Size(240, 15);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(280, 20);
            this.label2.Size = new System.Drawing.Size(150, 15);
            this.label2.Text = "Max. travel [mm]";
            // 
            // nudMaxTravel
            // 
            this.nudMaxTravel.Location = new System.Drawing.Point(440, 18);
            this.nudMaxTravel.Size = new System.Drawing.Size(80, 20);
            this.nudMaxTravel.Maximum = 65535;
            this.nudMaxTravel.ValueChanged += new System.EventHandler(this.nudMaxTravel_ValueChanged);
            this.nudMaxTravel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudMaxTravel_KeyUp);
            // 
            // lblSumTravel
            // 
            this.lblSumTravel.Location = new System.Drawing.Point(530, 20);
            this.lblSumTravel.Size = new System.Drawing.Size(200, 15);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(280, 48);
            this.label40.Size = new System.Drawing.Size(150, 15);
            this.label40.Text = "Height offset [mm]";
            // 
            // nudHeightOffset
            // 
            this.nudHeightOffset.Location = new System.Drawing.Point(440, 46);
            this.nudHeightOffset.Size = new System.Drawing.Size(80, 20);
            this.nudHeightOffset.Maximum = 65535;
            this.nudHeightOffset.ValueChanged += new System.EventHandler(this.nudHeightOffset_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(280, 76);
            this.label1.Size = new System.Drawing.Size(150, 15);
            this.label1.Text = "Motor control loops";
            // 
            // nudMotorControlLoopCount
            // 
            this.nudMotorControlLoopCount.Location = new System.Drawing.Point(440, 74);
            this.nudMotorControlLoopCount.Size = new System.Drawing.Size(80, 20);
            this.nudMotorControlLoopCount.Maximum = 4;
            this.nudMotorControlLoopCount.ValueChanged += new System.EventHandler(this.nudMotorControlLoopCount_ValueChanged);
            // 
            // chkSyncedPWM
            // 
            this.chkSyncedPWM.Location = new System.Drawing.Point(280, 105);
            this.chkSyncedPWM.Size = new System.Drawing.Size(240, 20);
            this.chkSyncedPWM.Tag = "GenericSettings.SyncedPwmDrive";
            this.chkSyncedPWM.Text = "Synced PWM drive";
            this.chkSyncedPWM.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // chkOptosense
            // 
            this.chkOptosense.Location = new System.Drawing.Point(280, 128);
            this.chkOptosense.Size = new System.Drawing.Size(240, 20);
            this.chkOptosense.Tag = "OptoSenseSettings.EnableOsense";
            this.chkOptosense.Text = "Opto sense";
            this.chkOptosense.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // chkGyroSense
            // 
            this.chkGyroSense.Location = new System.Drawing.Point(280, 151);
            this.chkGyroSense.Size = new System.Drawing.Size(240, 20);
            this.chkGyroSense.Tag = "ErrorSettings.EnableMEMSError";
            this.chkGyroSense.Text = "Gyro sense (MEMS error)";
            this.chkGyroSense.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // chkBluetooth
            // 
            this.chkBluetooth.Location = new System.Drawing.Point(280, 174);
            this.chkBluetooth.Size = new System.Drawing.Size(240, 20);
            this.chkBluetooth.Tag = "GenericSettings.EnableBluetooth";
            this.chkBluetooth.Text = "Bluetooth";
            this.chkBluetooth.CheckedChanged += new System.EventHandler(this.BTorWifi);
            // 
            // chkWifi
            // 
            this.chkWifi.Location = new System.Drawing.Point(280, 197);
            this.chkWifi.Size = new System.Drawing.Size(240, 20);
            this.chkWifi.Tag = "WifiSettings.WifiEnabled";
            this.chkWifi.Text = "Wi-Fi";
            this.chkWifi.CheckedChanged += new System.EventHandler(this.BTorWifi);
            // 
            // grpControllerName
            // 
            this.grpControllerName.Controls.Add(this.txtControllerName);
            this.grpControllerName.Location = new System.Drawing.Point(10, 200);
            this.grpControllerName.Size = new System.Drawing.Size(250, 50);
            this.grpControllerName.Visible = false;
            this.grpControllerName.Text = "Controller name";
            // 
            // txtControllerName
            // 
            this.txtControllerName.Location = new System.Drawing.Point(10, 20);
            this.txtControllerName.Size = new System.Drawing.Size(230, 20);
            this.txtControllerName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtControllerName_KeyUp);
            // 
            // grpBTTools
            // 
            this.grpBTTools.Controls.Add(this.cmbBTCommands);
            this.grpBTTools.Controls.Add(this.btnBTStuff);
            this.grpBTTools.Location = new System.Drawing.Point(10, 260);
            this.grpBTTools.Size = new System.Drawing.Size(250, 55);
            this.grpBTTools.Visible = false;
            this.grpBTTools.Text = "Bluetooth tools";
            // 
            // cmbBTCommands
            // 
            this.cmbBTCommands.Location = new System.Drawing.Point(10, 22);
            this.cmbBTCommands.Size = new System.Drawing.Size(150, 21);
            this.cmbBTCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBTCommands.Items.AddRange(new object[] {"Pair", "Unpair", "Bench", "Stop bench"});
            // 
            // btnBTStuff
            // 
            this.btnBTStuff.Location = new System.Drawing.Point(165, 21);
            this.btnBTStuff.Size = new System.Drawing.Size(75, 23);
            this.btnBTStuff.Text = "Send";
            this.btnBTStuff.Click += new System.EventHandler(this.btnBTStuff_Click);
            // 
            // panelHub
            // 
            this.panelHub.Controls.Add(this.grpHubPorts);
            this.panelHub.Location = new System.Drawing.Point(540, 100);
            this.panelHub.Size = new System.Drawing.Size(200, 190);
            this.panelHub.Visible = false;
            // 
            // grpHubPorts
            // 
            this.grpHubPorts.Location = new System.Drawing.Point(0, 0);
            this.grpHubPorts.Size = new System.Drawing.Size(200, 185);
            this.grpHubPorts.Text = "Hub port";
            // 
            // btnMoveALittleBit
            // 
            this.btnMoveALittleBit.Location = new System.Drawing.Point(20, 20);
            this.btnMoveALittleBit.Size = new System.Drawing.Size(200, 30);
            this.btnMoveALittleBit.Text = "Move a little bit";
            this.btnMoveALittleBit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveALittleBit_MouseDown);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rbLowCurrent);
            this.groupBox12.Controls.Add(this.rbMidCurrent);
            this.groupBox12.Controls.Add(this.rbHighCurrent);
            this.groupBox12.Location = new System.Drawing.Point(20, 60);
            this.groupBox12.Size = new System.Drawing.Size(200, 100);
            this.groupBox12.Text = "Test current";
            // 
            // rbLowCurrent
            // 
            this.rbLowCurrent.Location = new System.Drawing.Point(10, 20);
            this.rbLowCurrent.Size = new System.Drawing.Size(180, 20);
            this.rbLowCurrent.Checked = true;
            this.rbLowCurrent.Text = "Low";
            // 
            // rbMidCurrent
            // 
            this.rbMidCurrent.Location = new System.Drawing.Point(10, 45);
            this.rbMidCurrent.Size = new System.Drawing.Size(180, 20);
            this.rbMidCurrent.Text = "Middle";
            // 
            // rbHighCurrent
            // 
            this.rbHighCurrent.Location = new System.Drawing.Point(10, 70);
            this.rbHighCurrent.Size = new System.Drawing.Size(180, 20);
            this.rbHighCurrent.Text = "High";
            // 
            // grpDirections
            // 
            this.grpDirections.Controls.Add(this.rbDirectionUp);
            this.grpDirections.Controls.Add(this.rbDirectionDown);
            this.grpDirections.Location = new System.Drawing.Point(250, 20);
            this.grpDirections.Size = new System.Drawing.Size(250, 75);
            this.grpDirections.Visible = false;
            this.grpDirections.Text = "Which way did the table move?";
            // 
            // rbDirectionUp
            // 
            this.rbDirectionUp.Location = new System.Drawing.Point(10, 20);
            this.rbDirectionUp.Size = new System.Drawing.Size(230, 20);
            this.rbDirectionUp.Text = "Up";
            this.rbDirectionUp.CheckedChanged += new System.EventHandler(this.rbDirection_CheckedChanged);
            // 
            // rbDirectionDown
            // 
            this.rbDirectionDown.Location = new System.Drawing.Point(10, 45);
            this.rbDirectionDown.Size = new System.Drawing.Size(230, 20);
            this.rbDirectionDown.Text = "Down";
            this.rbDirectionDown.CheckedChanged += new System.EventHandler(this.rbDirection_CheckedChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.rbNoInvertDrive);
            this.groupBox14.Controls.Add(this.rbInvertDrive);
            this.groupBox14.Location = new System.Drawing.Point(20, 180);
            this.groupBox14.Size = new System.Drawing.Size(200, 75);
            this.groupBox14.Text = "Drive direction";
            // 
            // rbNoInvertDrive
            // 
            this.rbNoInvertDrive.Location = new System.Drawing.Point(10, 20);
            this.rbNoInvertDrive.Size = new System.Drawing.Size(180, 20);
            this.rbNoInvertDrive.Tag = "InvertDriveDirection=0";
            this.rbNoInvertDrive.Text = "Normal";
            this.rbNoInvertDrive.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbInvertDrive
            // 
            this.rbInvertDrive.Location = new System.Drawing.Point(10, 45);
            this.rbInvertDrive.Size = new System.Drawing.Size(180, 20);
            this.rbInvertDrive.Tag = "InvertDriveDirection=1";
            this.rbInvertDrive.Text = "Inverted";
            this.rbInvertDrive.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.rbNoInvertSense);
            this.groupBox13.Controls.Add(this.rbInvertSense);
            this.groupBox13.Location = new System.Drawing.Point(20, 260);
            this.groupBox13.Size = new System.Drawing.Size(200, 75);
            this.groupBox13.Text = "Sense direction";
            // 
            // rbNoInvertSense
            // 
            this.rbNoInvertSense.Location = new System.Drawing.Point(10, 20);
            this.rbNoInvertSense.Size = new System.Drawing.Size(180, 20);
            this.rbNoInvertSense.Tag = "InvertSenseDirection=0";
            this.rbNoInvertSense.Text = "Normal";
            this.rbNoInvertSense.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbInvertSense
            // 
            this.rbInvertSense.Location = new System.Drawing.Point(10, 45);
            this.rbInvertSense.Size = new System.Drawing.Size(180, 20);
            this.rbInvertSense.Tag = "InvertSenseDirection=1";
            this.rbInvertSense.Text = "Inverted";
            this.rbInvertSense.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.nudStartHeight);
            this.groupBox5.Location = new System.Drawing.Point(20, 20);
            this.groupBox5.Size = new System.Drawing.Size(200, 55);
            this.groupBox5.Text = "1. Start height [mm]";
            // 
            // nudStartHeight
            // 
            this.nudStartHeight.Location = new System.Drawing.Point(10, 22);
            this.nudStartHeight.Size = new System.Drawing.Size(100, 20);
            this.nudStartHeight.Maximum = 65535;
            this.nudStartHeight.ValueChanged += new System.EventHandler(this.nudStartHeight_ValueChanged);
            // 
            // btnCurrentControlUp
            // 
            this.btnCurrentControlUp.Location = new System.Drawing.Point(240, 20);
            this.btnCurrentControlUp.Size = new System.Drawing.Size(100, 30);
            this.btnCurrentControlUp.Text = "2. Up";
            this.btnCurrentControlUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCurrentControlUp_MouseDown);
            this.btnCurrentControlUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCurrentControl_MouseUp);
            // 
            // btnCurrentControlDown
            // 
            this.btnCurrentControlDown.Location = new System.Drawing.Point(240, 55);
            this.btnCurrentControlDown.Size = new System.Drawing.Size(100, 30);
            this.btnCurrentControlDown.Text = "2. Down";
            this.btnCurrentControlDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCurrentControlDown_MouseDown);
            this.btnCurrentControlDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCurrentControl_MouseUp);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.nudEndHeight);
            this.groupBox6.Location = new System.Drawing.Point(360, 20);
            this.groupBox6.Size = new System.Drawing.Size(200, 55);
            this.groupBox6.Text = "3. End height [mm]";
            // 
            // nudEndHeight
            // 
            this.nudEndHeight.Location = new System.Drawing.Point(10, 22);
            this.nudEndHeight.Size = new System.Drawing.Size(100, 20);
            this.nudEndHeight.Enabled = false;
            this.nudEndHeight.Maximum = 65535;
            this.nudEndHeight.ValueChanged += new System.EventHandler(this.nudEndHeight_ValueChanged);
            this.nudEndHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudEndHeight_KeyUp);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(20, 110);
            this.label43.Size = new System.Drawing.Size(200, 15);
            this.label43.Text = "Transmission ratio [counts/mm]";
            // 
            // nudTransmissionRatio
            // 
            this.nudTransmissionRatio.Location = new System.Drawing.Point(240, 108);
            this.nudTransmissionRatio.Size = new System.Drawing.Size(100, 20);
            this.nudTransmissionRatio.DecimalPlaces = 3;
            this.nudTransmissionRatio.Maximum = 65535;
            this.nudTransmissionRatio.ValueChanged += new System.EventHandler(this.nudTransmissionRatio_ValueChanged);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(20, 140);
            this.label65.Size = new System.Drawing.Size(200, 15);
            this.label65.Text = "Height now [mm] (Enter)";
            // 
            // nudTMRHeight
            // 
            this.nudTMRHeight.Location = new System.Drawing.Point(240, 138);
            this.nudTMRHeight.Size = new System.Drawing.Size(100, 20);
            this.nudTMRHeight.Maximum = 65535;
            this.nudTMRHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudTMRHeight_KeyUp);
            // 
            // btnResetPosition
            // 
            this.btnResetPosition.Location = new System.Drawing.Point(20, 170);
            this.btnResetPosition.Size = new System.Drawing.Size(150, 25);
            this.btnResetPosition.Text = "Reset position";
            this.btnResetPosition.Click += new System.EventHandler(this.btnResetPosition_Click);
            // 
            // btnReferenceMode
            // 
            this.btnReferenceMode.Location = new System.Drawing.Point(10, 10);
            this.btnReferenceMode.Size = new System.Drawing.Size(200, 30);
            this.btnReferenceMode.Text = "Reference run (hold)";
            this.btnReferenceMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnReferenceMode_MouseDown);
            this.btnReferenceMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnReferenceMode_MouseUp);
            // 
            // lblRefmodeInfo
            // 
            this.lblRefmodeInfo.Location = new System.Drawing.Point(220, 18);
            this.lblRefmodeInfo.Size = new System.Drawing.Size(150, 15);
            this.lblRefmodeInfo.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rbRefRunDown);
            this.groupBox7.Controls.Add(this.rbRefRunUp);
            this.groupBox7.Controls.Add(this.rbRefRunBoth);
            this.groupBox7.Controls.Add(this.rbRefRunBothOnce);
            this.groupBox7.Location = new System.Drawing.Point(10, 45);
            this.groupBox7.Size = new System.Drawing.Size(200, 115);
            this.groupBox7.Text = "Reference run direction";
            // 
            // rbRefRunDown
            // 
            this.rbRefRunDown.Location = new System.Drawing.Point(10, 18);
            this.rbRefRunDown.Size = new System.Drawing.Size(180, 20);
            this.rbRefRunDown.Tag = "0";
            this.rbRefRunDown.Text = "Down";
            this.rbRefRunDown.CheckedChanged += new System.EventHandler(this.RbRefRun_CheckedChanged);
            // 
            // rbRefRunUp
            // 
            this.rbRefRunUp.Location = new System.Drawing.Point(10, 41);
            this.rbRefRunUp.Size = new System.Drawing.Size(180, 20);
            this.rbRefRunUp.Tag = "1";
            this.rbRefRunUp.Text = "Up";
            this.rbRefRunUp.CheckedChanged += new System.EventHandler(this.RbRefRun_CheckedChanged);
            // 
            // rbRefRunBoth
            // 
            this.rbRefRunBoth.Location = new System.Drawing.Point(10, 64);
            this.rbRefRunBoth.Size = new System.Drawing.Size(180, 20);
            this.rbRefRunBoth.Tag = "2";
            this.rbRefRunBoth.Text = "Both ways";
            this.rbRefRunBoth.CheckedChanged += new System.EventHandler(this.RbRefRun_CheckedChanged);
            // 
            // rbRefRunBothOnce
            // 
            this.rbRefRunBothOnce.Location = new System.Drawing.Point(10, 87);
            this.rbRefRunBothOnce.Size = new System.Drawing.Size(180, 20);
            this.rbRefRunBothOnce.Tag = "3";
            this.rbRefRunBothOnce.Text = "Both ways once";
            this.rbRefRunBothOnce.CheckedChanged += new System.EventHandler(this.RbRefRun_CheckedChanged);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.chkRefMode2);
            this.groupBox15.Controls.Add(this.chkRefMode4);
            this.groupBox15.Location = new System.Drawing.Point(220, 45);
            this.groupBox15.Size = new System.Drawing.Size(200, 75);
            this.groupBox15.Text = "Reference request";
            // 
            // chkRefMode2
            // 
            this.chkRefMode2.Location = new System.Drawing.Point(10, 20);
            this.chkRefMode2.Size = new System.Drawing.Size(180, 20);
            this.chkRefMode2.Tag = "2";
            this.chkRefMode2.Text = "Request mode 2";
            this.chkRefMode2.Click += new System.EventHandler(this.chkRefMode_Click);
            // 
            // chkRefMode4
            // 
            this.chkRefMode4.Location = new System.Drawing.Point(10, 45);
            this.chkRefMode4.Size = new System.Drawing.Size(180, 20);
            this.chkRefMode4.Tag = "4";
            this.chkRefMode4.Text = "Request mode 4";
            this.chkRefMode4.Click += new System.EventHandler(this.chkRefMode_Click);
            // 
            // chkReferenceMenu
            // 
            this.chkReferenceMenu.Location = new System.Drawing.Point(230, 130);
            this.chkReferenceMenu.Size = new System.Drawing.Size(190, 20);
            this.chkReferenceMenu.Text = "Reference menu";
            this.chkReferenceMenu.CheckedChanged += new System.EventHandler(this.ChkReferenceMenu_CheckedChanged);
            // 
            // lblrefCurrentM1
            // 
            this.lblrefCurrentM1.Location = new System.Drawing.Point(10, 170);
            this.lblrefCurrentM1.Size = new System.Drawing.Size(55, 15);
            // 
            // lblrefCurrentM2
            // 
            this.lblrefCurrentM2.Location = new System.Drawing.Point(70, 170);
            this.lblrefCurrentM2.Size = new System.Drawing.Size(55, 15);
            // 
            // lblrefCurrentM3
            // 
            this.lblrefCurrentM3.Location = new System.Drawing.Point(130, 170);
            this.lblrefCurrentM3.Size = new System.Drawing.Size(55, 15);
            // 
            // lblrefCurrentM4
            // 
            this.lblrefCurrentM4.Location = new System.Drawing.Point(190, 170);
            this.lblrefCurrentM4.Size = new System.Drawing.Size(55, 15);
            // 
            // referenceModepanel
            // 
            this.referenceModepanel.Location = new System.Drawing.Point(5, 195);
            this.referenceModepanel.Size = new System.Drawing.Size(540, 240);
            this.referenceModepanel.AutoScroll = true;
            // 
            // tablespecificationPanel
            // 
            this.tablespecificationPanel.Location = new System.Drawing.Point(5, 5);
            this.tablespecificationPanel.Size = new System.Drawing.Size(540, 430);
            this.tablespecificationPanel.AutoScroll = true;
            // 
            // simpleUpDown2
            // 
            this.simpleUpDown2.Location = new System.Drawing.Point(550, 5);
            this.simpleUpDown2.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown2.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            // 
            // genericSettingsPanel
            // 
            this.genericSettingsPanel.Location = new System.Drawing.Point(5, 5);
            this.genericSettingsPanel.Size = new System.Drawing.Size(540, 430);
            this.genericSettingsPanel.AutoScroll = true;
            // 
            // simpleUpDown3
            // 
            this.simpleUpDown3.Location = new System.Drawing.Point(550, 5);
            this.simpleUpDown3.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown3.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            // 
            // userSettingPanel
            // 
            this.userSettingPanel.Location = new System.Drawing.Point(5, 5);
            this.userSettingPanel.Size = new System.Drawing.Size(540, 430);
            this.userSettingPanel.AutoScroll = true;
            // 
            // simpleUpDown6
            // 
            this.simpleUpDown6.Location = new System.Drawing.Point(550, 5);
            this.simpleUpDown6.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown6.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            // 
            // i2tSettingPanel
            // 
            this.i2tSettingPanel.Location = new System.Drawing.Point(5, 5);
            this.i2tSettingPanel.Size = new System.Drawing.Size(540, 430);
            this.i2tSettingPanel.AutoScroll = true;
            // 
            // simpleUpDown7
            // 
            this.simpleUpDown7.Location = new System.Drawing.Point(550, 5);
            this.simpleUpDown7.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown7.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            // 
            // collisionSettingPanel
            // 
            this.collisionSettingPanel.Location = new System.Drawing.Point(5, 5);
            this.collisionSettingPanel.Size = new System.Drawing.Size(540, 300);
            this.collisionSettingPanel.AutoScroll = true;
            // 
            // simpleUpDown5
            // 
            this.simpleUpDown5.Location = new System.Drawing.Point(550, 5);
            this.simpleUpDown5.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown5.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            // 
            // errorSettingPanel
            // 
            this.errorSettingPanel.Location = new System.Drawing.Point(5, 5);
            this.errorSettingPanel.Size = new System.Drawing.Size(540, 430);
            this.errorSettingPanel.AutoScroll = true;
            // 
            // simpleUpDown8
            // 
            this.simpleUpDown8.Location = new System.Drawing.Point(550, 5);
            this.simpleUpDown8.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown8.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            // 
            // panelSafety
            // 
            this.panelSafety.Location = new System.Drawing.Point(5, 5);
            this.panelSafety.Size = new System.Drawing.Size(540, 430);
            this.panelSafety.AutoScroll = true;
            // 
            // simpleUpDown4
            // 
            this.simpleUpDown4.Location = new System.Drawing.Point(550, 5);
            this.simpleUpDown4.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown4.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            // 
            // simpleUpDown1
            // 
            this.simpleUpDown1.Location = new System.Drawing.Point(550, 5);
            this.simpleUpDown1.Size = new System.Drawing.Size(218, 330);
            this.simpleUpDown1.ButtonEvent += new RemoteHandler.SimpleUpDown.ButtonEventDelegate(this.simpleUpDown_ButtonEvent);
            // 
            // btnViewLevels
            // 
            this.btnViewLevels.Location = new System.Drawing.Point(5, 310);
            this.btnViewLevels.Size = new System.Drawing.Size(110, 25);
            this.btnViewLevels.Text = "View levels";
            this.btnViewLevels.Click += new System.EventHandler(this.btnViewLevels_Click);
            // 
            // btnAutoSet
            // 
            this.btnAutoSet.Location = new System.Drawing.Point(120, 310);
            this.btnAutoSet.Size = new System.Drawing.Size(110, 25);
            this.btnAutoSet.Text = "Auto set";
            this.btnAutoSet.Click += new System.EventHandler(this.btnAutoSet_Click);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(5, 345);
            this.label44.Size = new System.Drawing.Size(120, 15);
            this.label44.Text = "Overcurrent M1-M4";
            // 
            // lblOCM1
            // 
            this.lblOCM1.Location = new System.Drawing.Point(130, 345);
            this.lblOCM1.Size = new System.Drawing.Size(55, 15);
            this.lblOCM1.Text = "0";
            // 
            // lblOCM2
            // 
            this.lblOCM2.Location = new System.Drawing.Point(190, 345);
            this.lblOCM2.Size = new System.Drawing.Size(55, 15);
            this.lblOCM2.Text = "0";
            // 
            // lblOCM3
            // 
            this.lblOCM3.Location = new System.Drawing.Point(250, 345);
            this.lblOCM3.Size = new System.Drawing.Size(55, 15);
            this.lblOCM3.Text = "0";
            // 
            // lblOCM4
            // 
            this.lblOCM4.Location = new System.Drawing.Point(310, 345);
            this.lblOCM4.Size = new System.Drawing.Size(55, 15);
            this.lblOCM4.Text = "0";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(5, 367);
            this.label45.Size = new System.Drawing.Size(120, 15);
            this.label45.Text = "Gyro X/Y/Z";
            // 
            // lblGyroX
            // 
            this.lblGyroX.Location = new System.Drawing.Point(130, 367);
            this.lblGyroX.Size = new System.Drawing.Size(55, 15);
            this.lblGyroX.Text = "0";
            // 
            // lblGyroY
            // 
            this.lblGyroY.Location = new System.Drawing.Point(190, 367);
            this.lblGyroY.Size = new System.Drawing.Size(55, 15);
            this.lblGyroY.Text = "0";
            // 
            // lblGyroZ
            // 
            this.lblGyroZ.Location = new System.Drawing.Point(250, 367);
            this.lblGyroZ.Size = new System.Drawing.Size(55, 15);
            this.lblGyroZ.Text = "0";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(5, 389);
            this.label46.Size = new System.Drawing.Size(120, 15);
            this.label46.Text = "Tilt X/Y";
            // 
            // lblTiltX
            // 
            this.lblTiltX.Location = new System.Drawing.Point(130, 389);
            this.lblTiltX.Size = new System.Drawing.Size(55, 15);
            this.lblTiltX.Text = "0";
            // 
            // lblTiltY
            // 
            this.lblTiltY.Location = new System.Drawing.Point(190, 389);
            this.lblTiltY.Size = new System.Drawing.Size(55, 15);
            this.lblTiltY.Text = "0";
            // 
            // lblSafetyNotSupported
            // 
            this.lblSafetyNotSupported.Location = new System.Drawing.Point(10, 10);
            this.lblSafetyNotSupported.Size = new System.Drawing.Size(400, 15);
            this.lblSafetyNotSupported.Text = "Safety settings are not supported by this controller.";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(550, 345);
            this.label60.Size = new System.Drawing.Size(100, 15);
            this.label60.Text = "Analog input";
            // 
            // lblAnalogInputLevel
            // 
            this.lblAnalogInputLevel.Location = new System.Drawing.Point(655, 345);
            this.lblAnalogInputLevel.Size = new System.Drawing.Size(110, 15);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(550, 367);
            this.label62.Size = new System.Drawing.Size(100, 15);
            this.label62.Text = "Safety input";
            // 
            // lblAnalogInputState
            // 
            this.lblAnalogInputState.Location = new System.Drawing.Point(655, 367);
            this.lblAnalogInputState.Size = new System.Drawing.Size(110, 15);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.currentPIDPanel);
            this.panel2.Controls.Add(this.slspeedP);
            this.panel2.Controls.Add(this.slspeedI);
            this.panel2.Controls.Add(this.slspeedD);
            this.panel2.Controls.Add(this.slspeedPreScaler);
            this.panel2.Controls.Add(this.slSpeedRange);
            this.panel2.Controls.Add(this.slpositionP);
            this.panel2.Controls.Add(this.slpositionI);
            this.panel2.Controls.Add(this.slpositionD);
            this.panel2.Controls.Add(this.slpositionPreScaler);
            this.panel2.Controls.Add(this.slPositionRange);
            this.panel2.Controls.Add(this.btnRestoreAll);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Size = new System.Drawing.Size(784, 436);
            this.panel2.AutoScroll = true;
            // 
            // currentPIDPanel
            // 
            this.currentPIDPanel.Controls.Add(this.slcurrentP);
            this.currentPIDPanel.Controls.Add(this.slcurrentI);
            this.currentPIDPanel.Controls.Add(this.slcurrentD);
            this.currentPIDPanel.Controls.Add(this.slcurrentPreScaler);
            this.currentPIDPanel.Location = new System.Drawing.Point(0, 0);
            this.currentPIDPanel.Size = new System.Drawing.Size(500, 120);
            // 
            // slcurrentP
            // 
            this.slcurrentP.Location = new System.Drawing.Point(0, 0);
            this.slcurrentP.Size = new System.Drawing.Size(495, 28);
            this.slcurrentP.FieldKey = "MotorDrive.Common.Current.Kp";
            this.slcurrentP.Label = "Current Kp";
            // 
            // slcurrentI
            // 
            this.slcurrentI.Location = new System.Drawing.Point(0, 30);
            this.slcurrentI.Size = new System.Drawing.Size(495, 28);
            this.slcurrentI.FieldKey = "MotorDrive.Common.Current.Ki";
            this.slcurrentI.Label = "Current Ki";
            // 
            // slcurrentD
            // 
            this.slcurrentD.Location = new System.Drawing.Point(0, 60);
            this.slcurrentD.Size = new System.Drawing.Size(495, 28);
            this.slcurrentD.FieldKey = "MotorDrive.Common.Current.Kd";
            this.slcurrentD.Label = "Current Kd";
            // 
            // slcurrentPreScaler
            // 
            this.slcurrentPreScaler.Location = new System.Drawing.Point(0, 90);
            this.slcurrentPreScaler.Size = new System.Drawing.Size(495, 28);
            this.slcurrentPreScaler.FieldKey = "MotorDrive.Common.Current.PreScaler";
            this.slcurrentPreScaler.Label = "Current prescaler";
            // 
            // slspeedP
            // 
            this.slspeedP.Location = new System.Drawing.Point(0, 120);
            this.slspeedP.Size = new System.Drawing.Size(495, 28);
            this.slspeedP.FieldKey = "NormalModeSettings.Speed.Kp";
            this.slspeedP.Label = "Speed Kp";
            // 
            // slspeedI
            // 
            this.slspeedI.Location = new System.Drawing.Point(0, 150);
            this.slspeedI.Size = new System.Drawing.Size(495, 28);
            this.slspeedI.FieldKey = "NormalModeSettings.Speed.Ki";
            this.slspeedI.Label = "Speed Ki";
            // 
            // slspeedD
            // 
            this.slspeedD.Location = new System.Drawing.Point(0, 180);
            this.slspeedD.Size = new System.Drawing.Size(495, 28);
            this.slspeedD.FieldKey = "NormalModeSettings.Speed.Kd";
            this.slspeedD.Label = "Speed Kd";
            // 
            // slspeedPreScaler
            // 
            this.slspeedPreScaler.Location = new System.Drawing.Point(0, 210);
            this.slspeedPreScaler.Size = new System.Drawing.Size(495, 28);
            this.slspeedPreScaler.FieldKey = "NormalModeSettings.Speed.PreScaler";
            this.slspeedPreScaler.Label = "Speed prescaler";
            // 
            // slSpeedRange
            // 
            this.slSpeedRange.Location = new System.Drawing.Point(0, 240);
            this.slSpeedRange.Size = new System.Drawing.Size(495, 28);
            this.slSpeedRange.FieldKey = "NormalModeSettings.Speed.Range";
            this.slSpeedRange.Label = "Speed range";
            // 
            // slpositionP
            // 
            this.slpositionP.Location = new System.Drawing.Point(0, 270);
            this.slpositionP.Size = new System.Drawing.Size(495, 28);
            this.slpositionP.FieldKey = "NormalModeSettings.Position.Kp";
            this.slpositionP.Label = "Position Kp";
            // 
            // slpositionI
            // 
            this.slpositionI.Location = new System.Drawing.Point(0, 300);
            this.slpositionI.Size = new System.Drawing.Size(495, 28);
            this.slpositionI.FieldKey = "NormalModeSettings.Position.Ki";
            this.slpositionI.Label = "Position Ki";
            // 
            // slpositionD
            // 
            this.slpositionD.Location = new System.Drawing.Point(0, 330);
            this.slpositionD.Size = new System.Drawing.Size(495, 28);
            this.slpositionD.FieldKey = "NormalModeSettings.Position.Kd";
            this.slpositionD.Label = "Position Kd";
            // 
            // slpositionPreScaler
            // 
            this.slpositionPreScaler.Location = new System.Drawing.Point(0, 360);
            this.slpositionPreScaler.Size = new System.Drawing.Size(495, 28);
            this.slpositionPreScaler.FieldKey = "NormalModeSettings.Position.PreScaler";
            this.slpositionPreScaler.Label = "Position prescaler";
            // 
            // slPositionRange
            // 
            this.slPositionRange.Location = new System.Drawing.Point(0, 390);
            this.slPositionRange.Size = new System.Drawing.Size(495, 28);
            this.slPositionRange.FieldKey = "NormalModeSettings.Position.Range";
            this.slPositionRange.Label = "Position range";
            // 
            // btnRestoreAll
            // 
            this.btnRestoreAll.Location = new System.Drawing.Point(510, 0);
            this.btnRestoreAll.Size = new System.Drawing.Size(100, 25);
            this.btnRestoreAll.Text = "Restore all";
            this.btnRestoreAll.Click += new System.EventHandler(this.btnRestoreAll_Click);
            // 
            // chkWifi2
            // 
            this.chkWifi2.Location = new System.Drawing.Point(10, 10);
            this.chkWifi2.Size = new System.Drawing.Size(200, 20);
            this.chkWifi2.Text = "Wi-Fi enabled";
            // 
            // rbDHCP
            // 
            this.rbDHCP.Location = new System.Drawing.Point(10, 35);
            this.rbDHCP.Size = new System.Drawing.Size(100, 20);
            this.rbDHCP.Text = "DHCP";
            // 
            // rbStaticIP
            // 
            this.rbStaticIP.Location = new System.Drawing.Point(120, 35);
            this.rbStaticIP.Size = new System.Drawing.Size(100, 20);
            this.rbStaticIP.Text = "Static IP";
            this.rbStaticIP.CheckedChanged += new System.EventHandler(this.rbStaticIP_CheckedChanged);
            // 
            // grpStatiIPSettings
            // 
            this.grpStatiIPSettings.Controls.Add(this.label17);
            this.grpStatiIPSettings.Controls.Add(this.txtIPAddress);
            this.grpStatiIPSettings.Controls.Add(this.label36);
            this.grpStatiIPSettings.Controls.Add(this.txtNetMask);
            this.grpStatiIPSettings.Controls.Add(this.label37);
            this.grpStatiIPSettings.Controls.Add(this.txtGateWay);
            this.grpStatiIPSettings.Location = new System.Drawing.Point(10, 60);
            this.grpStatiIPSettings.Size = new System.Drawing.Size(280, 100);
            this.grpStatiIPSettings.Enabled = false;
            this.grpStatiIPSettings.Text = "Static IP settings";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Controls.Add(this.txtSSID);
            this.groupBox9.Controls.Add(this.labelpsk);
            this.groupBox9.Controls.Add(this.txtPSK);
            this.groupBox9.Location = new System.Drawing.Point(10, 165);
            this.groupBox9.Size = new System.Drawing.Size(280, 75);
            this.groupBox9.Text = "Network";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Controls.Add(this.txtDHCPIP);
            this.groupBox10.Controls.Add(this.label41);
            this.groupBox10.Controls.Add(this.txtDHCPNetMask);
            this.groupBox10.Controls.Add(this.label39);
            this.groupBox10.Controls.Add(this.txtDHCPGateWay);
            this.groupBox10.Location = new System.Drawing.Point(310, 60);
            this.groupBox10.Size = new System.Drawing.Size(280, 100);
            this.groupBox10.Text = "Address of the module";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 22);
            this.label17.Size = new System.Drawing.Size(80, 15);
            this.label17.Text = "IP address";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(95, 20);
            this.txtIPAddress.Size = new System.Drawing.Size(175, 20);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 47);
            this.label36.Size = new System.Drawing.Size(80, 15);
            this.label36.Text = "Netmask";
            // 
            // txtNetMask
            // 
            this.txtNetMask.Location = new System.Drawing.Point(95, 45);
            this.txtNetMask.Size = new System.Drawing.Size(175, 20);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(10, 72);
            this.label37.Size = new System.Drawing.Size(80, 15);
            this.label37.Text = "Gateway";
            // 
            // txtGateWay
            // 
            this.txtGateWay.Location = new System.Drawing.Point(95, 70);
            this.txtGateWay.Size = new System.Drawing.Size(175, 20);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(10, 22);
            this.label38.Size = new System.Drawing.Size(80, 15);
            this.label38.Text = "SSID";
            // 
            // txtSSID
            // 
            this.txtSSID.Location = new System.Drawing.Point(95, 20);
            this.txtSSID.Size = new System.Drawing.Size(175, 20);
            // 
            // labelpsk
            // 
            this.labelpsk.Location = new System.Drawing.Point(10, 47);
            this.labelpsk.Size = new System.Drawing.Size(80, 15);
            this.labelpsk.Text = "PSK";
            // 
            // txtPSK
            // 
            this.txtPSK.Location = new System.Drawing.Point(95, 45);
            this.txtPSK.Size = new System.Drawing.Size(175, 20);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(10, 22);
            this.label42.Size = new System.Drawing.Size(80, 15);
            this.label42.Text = "IP address";
            // 
            // txtDHCPIP
            // 
            this.txtDHCPIP.Location = new System.Drawing.Point(95, 20);
            this.txtDHCPIP.Size = new System.Drawing.Size(175, 20);
            this.txtDHCPIP.ReadOnly = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(10, 47);
            this.label41.Size = new System.Drawing.Size(80, 15);
            this.label41.Text = "Netmask";
            // 
            // txtDHCPNetMask
            // 
            this.txtDHCPNetMask.Location = new System.Drawing.Point(95, 45);
            this.txtDHCPNetMask.Size = new System.Drawing.Size(175, 20);
            this.txtDHCPNetMask.ReadOnly = true;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(10, 72);
            this.label39.Size = new System.Drawing.Size(80, 15);
            this.label39.Text = "Gateway";
            // 
            // txtDHCPGateWay
            // 
            this.txtDHCPGateWay.Location = new System.Drawing.Point(95, 70);
            this.txtDHCPGateWay.Size = new System.Drawing.Size(175, 20);
            this.txtDHCPGateWay.ReadOnly = true;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 250);
            this.label35.Size = new System.Drawing.Size(80, 15);
            this.label35.Text = "Service port";
            // 
            // nudServicePort
            // 
            this.nudServicePort.Location = new System.Drawing.Point(105, 248);
            this.nudServicePort.Size = new System.Drawing.Size(80, 20);
            this.nudServicePort.Maximum = 65535;
            this.nudServicePort.Minimum = 1;
            // 
            // btnApplyWifi
            // 
            this.btnApplyWifi.Location = new System.Drawing.Point(10, 280);
            this.btnApplyWifi.Size = new System.Drawing.Size(100, 25);
            this.btnApplyWifi.Text = "Apply";
            this.btnApplyWifi.Click += new System.EventHandler(this.btnApplyWifi_Click);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(10, 10);
            this.label52.Size = new System.Drawing.Size(400, 15);
            this.label52.Text = "Pages the user may see:";
            // 
            // panelAccessControl
            // 
            this.panelAccessControl.Location = new System.Drawing.Point(10, 30);
            this.panelAccessControl.Size = new System.Drawing.Size(400, 400);
            this.panelAccessControl.AutoScroll = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(20, 20);
            this.label11.Size = new System.Drawing.Size(400, 15);
            this.label11.Text = "The setup is finished.";
            this.label11.DoubleClick += new System.EventHandler(this.label11_DoubleClick);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 50);
            this.btnSave.Size = new System.Drawing.Size(180, 30);
            this.btnSave.Text = "Save to controller";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveTofile
            // 
            this.btnSaveTofile.Location = new System.Drawing.Point(20, 90);
            this.btnSaveTofile.Size = new System.Drawing.Size(180, 30);
            this.btnSaveTofile.Text = "Save to file...";
            this.btnSaveTofile.Click += new System.EventHandler(this.btnSaveTofile_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.Location = new System.Drawing.Point(20, 130);
            this.btnRestart.Size = new System.Drawing.Size(180, 30);
            this.btnRestart.Text = "Optimize again";
            this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
            // 
            // btnSound
            // 
            this.btnSound.Location = new System.Drawing.Point(20, 170);
            this.btnSound.Size = new System.Drawing.Size(180, 30);
            this.btnSound.Text = "Play sound";
            this.btnSound.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // WizardForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 580);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDeviceInfo);
            this.Controls.Add(this.lblOEMTitle);
            this.Controls.Add(this.lblComError);
            this.Controls.Add(this.mainTab);
            this.Controls.Add(this.appLogo);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Text = "LTC Setup Wizard";
            this.Activated += new System.EventHandler(this.WizardForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardForm_FormClosing);
            this.Load += new System.EventHandler(this.WizardForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
