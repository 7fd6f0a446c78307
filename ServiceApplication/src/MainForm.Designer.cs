namespace ServiceApplication
{
    public partial class MainForm : System.Windows.Forms.Form
    {
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsOpenConfig = new System.Windows.Forms.ToolStripButton();
			this.tsCloseConfig = new System.Windows.Forms.ToolStripButton();
			this.tsSaveConfig = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.txtSlaveAddress = new System.Windows.Forms.ToolStripTextBox();
			this.tsConnectLastport = new System.Windows.Forms.ToolStripButton();
			this.tsCloseConnection = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsOpenForDL = new System.Windows.Forms.ToolStripButton();
			this.tsUploadConfiguration = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsStartPoll = new System.Windows.Forms.ToolStripButton();
			this.tsBackup = new System.Windows.Forms.ToolStripButton();
			this.tsMetadata = new System.Windows.Forms.ToolStripButton();
			this.tsStartPollConfig = new System.Windows.Forms.ToolStripButton();
			this.tsRefeshAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.tsSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsLongTermTest = new System.Windows.Forms.ToolStripButton();
			this.tsWizard = new System.Windows.Forms.ToolStripButton();
			this.tsMassList = new System.Windows.Forms.ToolStripButton();
			this.tsTransparentMode = new System.Windows.Forms.ToolStripButton();
			this.tsDirectPWMControlLeft = new System.Windows.Forms.ToolStripButton();
			this.tsDirectPWMControlUp = new System.Windows.Forms.ToolStripButton();
			this.tsDirectPWMControlDown = new System.Windows.Forms.ToolStripButton();
			this.tsDirectPWMControlRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsDirectCurrentControlLeft = new System.Windows.Forms.ToolStripButton();
			this.tsDirectCurrentControlUp = new System.Windows.Forms.ToolStripButton();
			this.tsDirectCurrentControlDown = new System.Windows.Forms.ToolStripButton();
			this.tsDirectCurrentControlRight = new System.Windows.Forms.ToolStripButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblConnectionTitle = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblConnection = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblLogicState = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblErrorType = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsDeviceInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblQueue = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsLastSave = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsUpdateInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.tspbUpload = new System.Windows.Forms.ToolStripProgressBar();
			this.panelLTC = new System.Windows.Forms.Panel();
			this.lblLTCPower = new System.Windows.Forms.Label();
			this.lblSpeed = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.nudLTCSpeed = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.tbSpeed = new System.Windows.Forms.TrackBar();
			this.nudLTCCurrent = new System.Windows.Forms.NumericUpDown();
			this.nudLTCPWM = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.tbCurrent = new System.Windows.Forms.TrackBar();
			this.label4 = new System.Windows.Forms.Label();
			this.tbPWM = new System.Windows.Forms.TrackBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkAutomove = new System.Windows.Forms.CheckBox();
			this.btnFav4 = new System.Windows.Forms.Button();
			this.btnFav3 = new System.Windows.Forms.Button();
			this.btnFav2 = new System.Windows.Forms.Button();
			this.lblPosition = new System.Windows.Forms.Label();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnFav1 = new System.Windows.Forms.Button();
			this.phTestPanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.sysModePanel = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.tsLTCMove = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.tsDirectSpeedUp = new System.Windows.Forms.ToolStripButton();
			this.tsDirectSpeedDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.tsResetDeviceAddress = new System.Windows.Forms.ToolStripButton();
			this.tsLTCDeviceAction = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsSWDefaults = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSaveFactory = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.btnLoadFactory = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSaveUserSettings = new System.Windows.Forms.ToolStripButton();
			this.tsseparatorUser0 = new System.Windows.Forms.ToolStripSeparator();
			this.btnLoadUserSettings = new System.Windows.Forms.ToolStripButton();
			this.tsseparatorUser1 = new System.Windows.Forms.ToolStripSeparator();
			this.chkTogglePS = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.tsbResetVirtualEE = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMisc = new System.Windows.Forms.ToolStripDropDownButton();
			this.backupUserSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backupUserSettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pathDetectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hubModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsRestoreSelfdescriptor = new System.Windows.Forms.ToolStripButton();
			this.tsWriteEnable = new System.Windows.Forms.ToolStripButton();
			this.tsApplySpecification = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.panelHub = new System.Windows.Forms.Panel();
			this.btnTunP5 = new System.Windows.Forms.Button();
			this.btnTunP4 = new System.Windows.Forms.Button();
			this.btnTunP3 = new System.Windows.Forms.Button();
			this.btnTunP2 = new System.Windows.Forms.Button();
			this.btnTunP1 = new System.Windows.Forms.Button();
			this.btnTunP0 = new System.Windows.Forms.Button();
			this.btnHubClear = new System.Windows.Forms.Button();
			this.btnHubReference = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.lblHubPosition = new System.Windows.Forms.Label();
			this.btnHubUp = new System.Windows.Forms.Button();
			this.btnHubDown = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.panelHubConfigIndex = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.tsHubDeviceAction = new System.Windows.Forms.ToolStrip();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsSetLTCMode = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.tsHubSaveConfig = new System.Windows.Forms.ToolStripButton();
			this.tsHubLoadConfig = new System.Windows.Forms.ToolStripButton();
			this.tsHubClearConfig = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.tsHubSaveStorage = new System.Windows.Forms.ToolStripButton();
			this.tsHubLoadStorage = new System.Windows.Forms.ToolStripButton();
			this.tsHubCleanStorage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.tsHubWriteEnable = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
			this.tsHubCleanAllStorage = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.tsHubLTTest = new System.Windows.Forms.ToolStripButton();
			this.tsResetAll = new System.Windows.Forms.ToolStripButton();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newInstanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openConfigurationDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.appSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deviceRegisterDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMinimalConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.assiciateToLTCFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deassocciateLTCFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.motorComparatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.watcherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.motorTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationComparatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.massParamListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.motorCalibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sTLinkReprogrammingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.serialBLEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.serialTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wifiModuleToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.convertConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.informationTablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.functionTablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.openChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openAlllChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveChartPositionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearChartPositionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.pollSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataDumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAppVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.stuffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelLMC = new System.Windows.Forms.Panel();
			this.chkLMCAutomove = new System.Windows.Forms.CheckBox();
			this.panelLMCError = new System.Windows.Forms.Panel();
			this.btnACK = new System.Windows.Forms.Button();
			this.btnLMCDirectDown = new System.Windows.Forms.Button();
			this.btnLMCDirectUp = new System.Windows.Forms.Button();
			this.lblCurrentLMCPosition = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.rbLMCDown = new System.Windows.Forms.RadioButton();
			this.rbLMCUp = new System.Windows.Forms.RadioButton();
			this.label13 = new System.Windows.Forms.Label();
			this.btnLMCStop = new System.Windows.Forms.Button();
			this.lmcMoveToTarget = new System.Windows.Forms.Button();
			this.lblLMCTargetPos = new System.Windows.Forms.Label();
			this.tbLMCTargetPos = new System.Windows.Forms.TrackBar();
			this.btnLMCRefRun = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.rbLMCNormalMode = new System.Windows.Forms.RadioButton();
			this.lblSpeedValue = new System.Windows.Forms.Label();
			this.lblCurrentValue = new System.Windows.Forms.Label();
			this.lblPWMValue = new System.Windows.Forms.Label();
			this.rbLMCSpeedMode = new System.Windows.Forms.RadioButton();
			this.rbLMCCurrentMode = new System.Windows.Forms.RadioButton();
			this.rbLMCPWMMode = new System.Windows.Forms.RadioButton();
			this.label12 = new System.Windows.Forms.Label();
			this.tbLMCSpeed = new System.Windows.Forms.TrackBar();
			this.label10 = new System.Windows.Forms.Label();
			this.tbLMCCurrent = new System.Windows.Forms.TrackBar();
			this.label11 = new System.Windows.Forms.Label();
			this.tbLMCPWM = new System.Windows.Forms.TrackBar();
			this.label9 = new System.Windows.Forms.Label();
			this.lmcsysModePanel = new System.Windows.Forms.Panel();
			this.btnChannel4 = new System.Windows.Forms.Button();
			this.btnChannel3 = new System.Windows.Forms.Button();
			this.btnChannel2 = new System.Windows.Forms.Button();
			this.btnChannel1 = new System.Windows.Forms.Button();
			this.lblCurrentMotor = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.appLogo = new System.Windows.Forms.PictureBox();
			this.panelBattery = new System.Windows.Forms.Panel();
			this.cbDisableCharge = new System.Windows.Forms.CheckBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.lblCell8 = new System.Windows.Forms.Label();
			this.lblCell7 = new System.Windows.Forms.Label();
			this.lblCell6 = new System.Windows.Forms.Label();
			this.lblCell5 = new System.Windows.Forms.Label();
			this.lblCell4 = new System.Windows.Forms.Label();
			this.lblCell3 = new System.Windows.Forms.Label();
			this.lblCell2 = new System.Windows.Forms.Label();
			this.lblCell1 = new System.Windows.Forms.Label();
			this.lblCell0 = new System.Windows.Forms.Label();
			this.btnBatteryResetError = new System.Windows.Forms.Button();
			this.cbSelf3V3 = new System.Windows.Forms.CheckBox();
			this.cbLTC3V3 = new System.Windows.Forms.CheckBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.rbBalanceMeasure = new System.Windows.Forms.RadioButton();
			this.rbBalanceCustom = new System.Windows.Forms.RadioButton();
			this.rbBalanceOn = new System.Windows.Forms.RadioButton();
			this.rbBalanceOff = new System.Windows.Forms.RadioButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.chkBattBalance8 = new System.Windows.Forms.CheckBox();
			this.chkBattBalance7 = new System.Windows.Forms.CheckBox();
			this.chkBattBalance6 = new System.Windows.Forms.CheckBox();
			this.chkBattBalance5 = new System.Windows.Forms.CheckBox();
			this.chkBattBalance4 = new System.Windows.Forms.CheckBox();
			this.chkBattBalance3 = new System.Windows.Forms.CheckBox();
			this.chkBattBalance2 = new System.Windows.Forms.CheckBox();
			this.chkBattBalance1 = new System.Windows.Forms.CheckBox();
			this.chkBattBalance0 = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.nudChargePWM = new System.Windows.Forms.NumericUpDown();
			this.chkChargeFet = new System.Windows.Forms.CheckBox();
			this.chkDischargeFet = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tbChargePWM = new System.Windows.Forms.TrackBar();
			this.label15 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.panelLTC.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLTCSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLTCCurrent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLTCPWM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCurrent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPWM)).BeginInit();
			this.panel2.SuspendLayout();
			this.tsLTCMove.SuspendLayout();
			this.tsLTCDeviceAction.SuspendLayout();
			this.panelHub.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.tsHubDeviceAction.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.panelLMC.SuspendLayout();
			this.panelLMCError.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbLMCTargetPos)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbLMCSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLMCCurrent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLMCPWM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.appLogo)).BeginInit();
			this.panelBattery.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudChargePWM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbChargePWM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOpenConfig,
            this.tsCloseConfig,
            this.tsSaveConfig,
            this.toolStripSeparator1,
            this.txtSlaveAddress,
            this.tsConnectLastport,
            this.tsCloseConnection,
            this.toolStripSeparator3,
            this.tsOpenForDL,
            this.tsUploadConfiguration,
            this.toolStripSeparator2,
            this.tsStartPoll,
            this.tsBackup,
            this.tsMetadata,
            this.tsStartPollConfig,
            this.tsRefeshAll,
            this.toolStripSeparator17,
            this.tsSearch,
            this.toolStripSeparator4,
            this.tsLongTermTest,
            this.tsWizard,
            this.tsMassList,
            this.tsTransparentMode});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip1.Location = new System.Drawing.Point(0, 66);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(1420, 42);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsOpenConfig
			// 
			this.tsOpenConfig.Image = global::ServiceApplication.Properties.Resources.folder;
			this.tsOpenConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsOpenConfig.Name = "tsOpenConfig";
			this.tsOpenConfig.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsOpenConfig.Size = new System.Drawing.Size(86, 37);
			this.tsOpenConfig.Text = "Open settings";
			this.tsOpenConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsOpenConfig.Click += new System.EventHandler(this.tsOpenConfig_Click);
			// 
			// tsCloseConfig
			// 
			this.tsCloseConfig.Enabled = false;
			this.tsCloseConfig.Image = global::ServiceApplication.Properties.Resources.cancel;
			this.tsCloseConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsCloseConfig.Name = "tsCloseConfig";
			this.tsCloseConfig.Size = new System.Drawing.Size(77, 37);
			this.tsCloseConfig.Text = "Close config";
			this.tsCloseConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsCloseConfig.Click += new System.EventHandler(this.tsCloseConfig_Click);
			// 
			// tsSaveConfig
			// 
			this.tsSaveConfig.Enabled = false;
			this.tsSaveConfig.Image = global::ServiceApplication.Properties.Resources.disk;
			this.tsSaveConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsSaveConfig.Name = "tsSaveConfig";
			this.tsSaveConfig.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsSaveConfig.Size = new System.Drawing.Size(81, 37);
			this.tsSaveConfig.Text = "Save settings";
			this.tsSaveConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsSaveConfig.Click += new System.EventHandler(this.tsSaveConfig_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
			// 
			// txtSlaveAddress
			// 
			this.txtSlaveAddress.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.txtSlaveAddress.Name = "txtSlaveAddress";
			this.txtSlaveAddress.Size = new System.Drawing.Size(60, 40);
			this.txtSlaveAddress.Text = "1";
			this.txtSlaveAddress.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSlaveAddress.ToolTipText = "Device address";
			this.txtSlaveAddress.Leave += new System.EventHandler(this.txtSlaveAddress_Leave);
			this.txtSlaveAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSlaveAddress_KeyDown);
			// 
			// tsConnectLastport
			// 
			this.tsConnectLastport.Image = global::ServiceApplication.Properties.Resources.connect;
			this.tsConnectLastport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsConnectLastport.Name = "tsConnectLastport";
			this.tsConnectLastport.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsConnectLastport.Size = new System.Drawing.Size(58, 37);
			this.tsConnectLastport.Text = "Connect";
			this.tsConnectLastport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsConnectLastport.Click += new System.EventHandler(this.tsConnectLastport_Click);
			// 
			// tsCloseConnection
			// 
			this.tsCloseConnection.Enabled = false;
			this.tsCloseConnection.Image = ((System.Drawing.Image)(resources.GetObject("tsCloseConnection.Image")));
			this.tsCloseConnection.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsCloseConnection.Name = "tsCloseConnection";
			this.tsCloseConnection.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsCloseConnection.Size = new System.Drawing.Size(72, 37);
			this.tsCloseConnection.Text = "Disconnect";
			this.tsCloseConnection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsCloseConnection.Click += new System.EventHandler(this.tsCloseConnection_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
			// 
			// tsOpenForDL
			// 
			this.tsOpenForDL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsOpenForDL.Enabled = false;
			this.tsOpenForDL.Image = global::ServiceApplication.Properties.Resources.folder;
			this.tsOpenForDL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsOpenForDL.Name = "tsOpenForDL";
			this.tsOpenForDL.Size = new System.Drawing.Size(23, 37);
			this.tsOpenForDL.Text = "Select file for download";
			this.tsOpenForDL.Click += new System.EventHandler(this.tsOpenForDL_Click);
			// 
			// tsUploadConfiguration
			// 
			this.tsUploadConfiguration.Enabled = false;
			this.tsUploadConfiguration.Image = global::ServiceApplication.Properties.Resources.brick_go;
			this.tsUploadConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsUploadConfiguration.Name = "tsUploadConfiguration";
			this.tsUploadConfiguration.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsUploadConfiguration.Size = new System.Drawing.Size(88, 37);
			this.tsUploadConfiguration.Text = "Upload config";
			this.tsUploadConfiguration.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsUploadConfiguration.Click += new System.EventHandler(this.tsUploadConfiguration_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
			// 
			// tsStartPoll
			// 
			this.tsStartPoll.BackColor = System.Drawing.SystemColors.Control;
			this.tsStartPoll.CheckOnClick = true;
			this.tsStartPoll.Enabled = false;
			this.tsStartPoll.Image = global::ServiceApplication.Properties.Resources.arrow_refresh1;
			this.tsStartPoll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsStartPoll.Name = "tsStartPoll";
			this.tsStartPoll.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
			this.tsStartPoll.Size = new System.Drawing.Size(59, 37);
			this.tsStartPoll.Text = "POLL";
			this.tsStartPoll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsStartPoll.Click += new System.EventHandler(this.tsStartPoll_Click);
			// 
			// tsBackup
			// 
			this.tsBackup.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsBackup.Enabled = false;
			this.tsBackup.Image = global::ServiceApplication.Properties.Resources.disk;
			this.tsBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBackup.Name = "tsBackup";
			this.tsBackup.Size = new System.Drawing.Size(50, 37);
			this.tsBackup.Text = "Backup";
			this.tsBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsBackup.Click += new System.EventHandler(this.tsBackup_Click);
			// 
			// tsMetadata
			// 
			this.tsMetadata.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsMetadata.Enabled = false;
			this.tsMetadata.Image = global::ServiceApplication.Properties.Resources.database_lightning;
			this.tsMetadata.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMetadata.Name = "tsMetadata";
			this.tsMetadata.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsMetadata.Size = new System.Drawing.Size(63, 37);
			this.tsMetadata.Text = "Metadata";
			this.tsMetadata.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsMetadata.ToolTipText = "Metadata";
			this.tsMetadata.Click += new System.EventHandler(this.tsMetadata_Click);
			// 
			// tsStartPollConfig
			// 
			this.tsStartPollConfig.BackColor = System.Drawing.SystemColors.Control;
			this.tsStartPollConfig.CheckOnClick = true;
			this.tsStartPollConfig.Enabled = false;
			this.tsStartPollConfig.Image = global::ServiceApplication.Properties.Resources.arrow_refresh1;
			this.tsStartPollConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsStartPollConfig.Name = "tsStartPollConfig";
			this.tsStartPollConfig.Padding = new System.Windows.Forms.Padding(15, 1, 15, 1);
			this.tsStartPollConfig.Size = new System.Drawing.Size(108, 37);
			this.tsStartPollConfig.Text = "POLL Config";
			this.tsStartPollConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsStartPollConfig.Click += new System.EventHandler(this.tsStartPollConfig_Click);
			// 
			// tsRefeshAll
			// 
			this.tsRefeshAll.Enabled = false;
			this.tsRefeshAll.Image = global::ServiceApplication.Properties.Resources.arrow_refresh;
			this.tsRefeshAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsRefeshAll.Name = "tsRefeshAll";
			this.tsRefeshAll.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsRefeshAll.Size = new System.Drawing.Size(67, 37);
			this.tsRefeshAll.Text = "Refresh all";
			this.tsRefeshAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsRefeshAll.Click += new System.EventHandler(this.tsRefeshAll_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(6, 40);
			// 
			// tsSearch
			// 
			this.tsSearch.Enabled = false;
			this.tsSearch.Image = global::ServiceApplication.Properties.Resources.find;
			this.tsSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsSearch.Name = "tsSearch";
			this.tsSearch.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsSearch.Size = new System.Drawing.Size(36, 37);
			this.tsSearch.Text = "Find";
			this.tsSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsSearch.Click += new System.EventHandler(this.tsSearch_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
			// 
			// tsLongTermTest
			// 
			this.tsLongTermTest.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsLongTermTest.Enabled = false;
			this.tsLongTermTest.Image = global::ServiceApplication.Properties.Resources.television;
			this.tsLongTermTest.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsLongTermTest.Name = "tsLongTermTest";
			this.tsLongTermTest.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsLongTermTest.Size = new System.Drawing.Size(90, 37);
			this.tsLongTermTest.Text = "Long term test";
			this.tsLongTermTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsLongTermTest.Click += new System.EventHandler(this.tsLongTermTest_Click);
			// 
			// tsWizard
			// 
			this.tsWizard.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsWizard.Enabled = false;
			this.tsWizard.Image = global::ServiceApplication.Properties.Resources.wand;
			this.tsWizard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsWizard.Name = "tsWizard";
			this.tsWizard.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.tsWizard.Size = new System.Drawing.Size(49, 37);
			this.tsWizard.Text = "Wizard";
			this.tsWizard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsWizard.ToolTipText = "Wizard";
			this.tsWizard.Click += new System.EventHandler(this.wizardToolStripMenuItem_Click);
			// 
			// tsMassList
			// 
			this.tsMassList.Enabled = false;
			this.tsMassList.Image = global::ServiceApplication.Properties.Resources.script_code;
			this.tsMassList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMassList.Name = "tsMassList";
			this.tsMassList.Size = new System.Drawing.Size(93, 37);
			this.tsMassList.Text = "Mass param set";
			this.tsMassList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsMassList.Click += new System.EventHandler(this.tsMassList_Click);
			// 
			// tsTransparentMode
			// 
			this.tsTransparentMode.Image = global::ServiceApplication.Properties.Resources.application_cascade;
			this.tsTransparentMode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsTransparentMode.Name = "tsTransparentMode";
			this.tsTransparentMode.Size = new System.Drawing.Size(154, 37);
			this.tsTransparentMode.Text = "Leave transparent mode";
			this.tsTransparentMode.Visible = false;
			// 
			// tsDirectPWMControlLeft
			// 
			this.tsDirectPWMControlLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectPWMControlLeft.Enabled = false;
			this.tsDirectPWMControlLeft.Image = global::ServiceApplication.Properties.Resources.arrow_left;
			this.tsDirectPWMControlLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectPWMControlLeft.Name = "tsDirectPWMControlLeft";
			this.tsDirectPWMControlLeft.Size = new System.Drawing.Size(23, 22);
			this.tsDirectPWMControlLeft.Tag = "3";
			this.tsDirectPWMControlLeft.Text = "Direct PWM Left";
			this.tsDirectPWMControlLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDirectControl_MouseDown);
			this.tsDirectPWMControlLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDirectControlLeft_MouseUp);
			// 
			// tsDirectPWMControlUp
			// 
			this.tsDirectPWMControlUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectPWMControlUp.Enabled = false;
			this.tsDirectPWMControlUp.Image = ((System.Drawing.Image)(resources.GetObject("tsDirectPWMControlUp.Image")));
			this.tsDirectPWMControlUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectPWMControlUp.Name = "tsDirectPWMControlUp";
			this.tsDirectPWMControlUp.Size = new System.Drawing.Size(23, 22);
			this.tsDirectPWMControlUp.Tag = "1";
			this.tsDirectPWMControlUp.Text = "Direct PWM Up";
			this.tsDirectPWMControlUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDirectControl_MouseDown);
			this.tsDirectPWMControlUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDirectControlLeft_MouseUp);
			// 
			// tsDirectPWMControlDown
			// 
			this.tsDirectPWMControlDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectPWMControlDown.Enabled = false;
			this.tsDirectPWMControlDown.Image = ((System.Drawing.Image)(resources.GetObject("tsDirectPWMControlDown.Image")));
			this.tsDirectPWMControlDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectPWMControlDown.Name = "tsDirectPWMControlDown";
			this.tsDirectPWMControlDown.Size = new System.Drawing.Size(23, 22);
			this.tsDirectPWMControlDown.Tag = "2";
			this.tsDirectPWMControlDown.Text = "Direct PWM Down";
			this.tsDirectPWMControlDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDirectControl_MouseDown);
			this.tsDirectPWMControlDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDirectControlLeft_MouseUp);
			// 
			// tsDirectPWMControlRight
			// 
			this.tsDirectPWMControlRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectPWMControlRight.Enabled = false;
			this.tsDirectPWMControlRight.Image = ((System.Drawing.Image)(resources.GetObject("tsDirectPWMControlRight.Image")));
			this.tsDirectPWMControlRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectPWMControlRight.Name = "tsDirectPWMControlRight";
			this.tsDirectPWMControlRight.Size = new System.Drawing.Size(23, 22);
			this.tsDirectPWMControlRight.Tag = "4";
			this.tsDirectPWMControlRight.Text = "Direct PWM Right";
			this.tsDirectPWMControlRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDirectControl_MouseDown);
			this.tsDirectPWMControlRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDirectControlLeft_MouseUp);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tsDirectCurrentControlLeft
			// 
			this.tsDirectCurrentControlLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectCurrentControlLeft.Enabled = false;
			this.tsDirectCurrentControlLeft.Image = global::ServiceApplication.Properties.Resources.arrow_left;
			this.tsDirectCurrentControlLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectCurrentControlLeft.Name = "tsDirectCurrentControlLeft";
			this.tsDirectCurrentControlLeft.Size = new System.Drawing.Size(23, 22);
			this.tsDirectCurrentControlLeft.Tag = "3";
			this.tsDirectCurrentControlLeft.Text = "Direct Current Left";
			this.tsDirectCurrentControlLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDirectCurrentControlUp_MouseDown);
			this.tsDirectCurrentControlLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDirectCurrentControlUp_MouseUp);
			// 
			// tsDirectCurrentControlUp
			// 
			this.tsDirectCurrentControlUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectCurrentControlUp.Enabled = false;
			this.tsDirectCurrentControlUp.Image = ((System.Drawing.Image)(resources.GetObject("tsDirectCurrentControlUp.Image")));
			this.tsDirectCurrentControlUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectCurrentControlUp.Name = "tsDirectCurrentControlUp";
			this.tsDirectCurrentControlUp.Size = new System.Drawing.Size(23, 22);
			this.tsDirectCurrentControlUp.Tag = "1";
			this.tsDirectCurrentControlUp.Text = "Direct Current Up";
			this.tsDirectCurrentControlUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDirectCurrentControlUp_MouseDown);
			this.tsDirectCurrentControlUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDirectCurrentControlUp_MouseUp);
			// 
			// tsDirectCurrentControlDown
			// 
			this.tsDirectCurrentControlDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectCurrentControlDown.Enabled = false;
			this.tsDirectCurrentControlDown.Image = ((System.Drawing.Image)(resources.GetObject("tsDirectCurrentControlDown.Image")));
			this.tsDirectCurrentControlDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectCurrentControlDown.Name = "tsDirectCurrentControlDown";
			this.tsDirectCurrentControlDown.Size = new System.Drawing.Size(23, 22);
			this.tsDirectCurrentControlDown.Tag = "2";
			this.tsDirectCurrentControlDown.Text = "Direct Current Down";
			this.tsDirectCurrentControlDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDirectCurrentControlUp_MouseDown);
			this.tsDirectCurrentControlDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDirectCurrentControlUp_MouseUp);
			// 
			// tsDirectCurrentControlRight
			// 
			this.tsDirectCurrentControlRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectCurrentControlRight.Enabled = false;
			this.tsDirectCurrentControlRight.Image = global::ServiceApplication.Properties.Resources.arrow_right;
			this.tsDirectCurrentControlRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectCurrentControlRight.Name = "tsDirectCurrentControlRight";
			this.tsDirectCurrentControlRight.Size = new System.Drawing.Size(23, 22);
			this.tsDirectCurrentControlRight.Tag = "4";
			this.tsDirectCurrentControlRight.Text = "Direct Current Right";
			this.tsDirectCurrentControlRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsDirectCurrentControlUp_MouseDown);
			this.tsDirectCurrentControlRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsDirectCurrentControlUp_MouseUp);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Location = new System.Drawing.Point(0, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(1420, 42);
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(7, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(227, 30);
			this.label1.TabIndex = 8;
			this.label1.Text = global::ServiceApplication.MainForm.TITLE;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox3.BackColor = System.Drawing.Color.White;
			this.pictureBox3.Image = global::ServiceApplication.Properties.Resources.LI2017_fin_4c;
			this.pictureBox3.Location = new System.Drawing.Point(1753, 24);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(118, 40);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox3.TabIndex = 10;
			this.pictureBox3.TabStop = false;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblConnectionTitle,
            this.lblConnection,
            this.lblStatus,
            this.lblLogicState,
            this.lblErrorType,
            this.tsDeviceInfo,
            this.lblQueue,
            this.tsLastSave,
            this.tsUpdateInfo,
            this.tspbUpload});
			this.statusStrip1.Location = new System.Drawing.Point(0, 999);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1420, 24);
			this.statusStrip1.TabIndex = 12;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// lblConnectionTitle
			// 
			this.lblConnectionTitle.Name = "lblConnectionTitle";
			this.lblConnectionTitle.Size = new System.Drawing.Size(69, 19);
			this.lblConnectionTitle.Text = "Connection";
			// 
			// lblConnection
			// 
			this.lblConnection.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblConnection.Name = "lblConnection";
			this.lblConnection.Size = new System.Drawing.Size(47, 19);
			this.lblConnection.Text = "Closed";
			// 
			// lblStatus
			// 
			this.lblStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(30, 19);
			this.lblStatus.Text = "Idle";
			// 
			// lblLogicState
			// 
			this.lblLogicState.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblLogicState.Name = "lblLogicState";
			this.lblLogicState.Size = new System.Drawing.Size(59, 19);
			this.lblLogicState.Text = "Idle State";
			// 
			// lblErrorType
			// 
			this.lblErrorType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblErrorType.Name = "lblErrorType";
			this.lblErrorType.Size = new System.Drawing.Size(55, 19);
			this.lblErrorType.Text = "No Error";
			this.lblErrorType.ToolTipText = "Error Type";
			// 
			// tsDeviceInfo
			// 
			this.tsDeviceInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.tsDeviceInfo.Name = "tsDeviceInfo";
			this.tsDeviceInfo.Size = new System.Drawing.Size(16, 19);
			this.tsDeviceInfo.Text = "-";
			this.tsDeviceInfo.Click += new System.EventHandler(this.tsDeviceInfo_Click);
			// 
			// lblQueue
			// 
			this.lblQueue.Name = "lblQueue";
			this.lblQueue.Size = new System.Drawing.Size(54, 19);
			this.lblQueue.Text = "Queue: 0";
			this.lblQueue.Click += new System.EventHandler(this.lblQueue_Click);
			// 
			// tsLastSave
			// 
			this.tsLastSave.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.tsLastSave.Name = "tsLastSave";
			this.tsLastSave.Size = new System.Drawing.Size(114, 19);
			this.tsLastSave.Text = "Unknown save date";
			this.tsLastSave.ToolTipText = "Last save date";
			// 
			// tsUpdateInfo
			// 
			this.tsUpdateInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.tsUpdateInfo.Name = "tsUpdateInfo";
			this.tsUpdateInfo.Size = new System.Drawing.Size(49, 19);
			this.tsUpdateInfo.Text = "Version";
			this.tsUpdateInfo.Click += new System.EventHandler(this.TsUpdateInfo_Click);
			// 
			// tspbUpload
			// 
			this.tspbUpload.Name = "tspbUpload";
			this.tspbUpload.Size = new System.Drawing.Size(300, 18);
			this.tspbUpload.Step = 1;
			this.tspbUpload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.tspbUpload.Visible = false;
			// 
			// panelLTC
			// 
			this.panelLTC.AutoScroll = true;
			this.panelLTC.Controls.Add(this.lblLTCPower);
			this.panelLTC.Controls.Add(this.lblSpeed);
			this.panelLTC.Controls.Add(this.panel3);
			this.panelLTC.Controls.Add(this.panel2);
			this.panelLTC.Controls.Add(this.phTestPanel);
			this.panelLTC.Controls.Add(this.label2);
			this.panelLTC.Controls.Add(this.sysModePanel);
			this.panelLTC.Controls.Add(this.label3);
			this.panelLTC.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLTC.Location = new System.Drawing.Point(0, 209);
			this.panelLTC.Name = "panelLTC";
			this.panelLTC.Size = new System.Drawing.Size(177, 790);
			this.panelLTC.TabIndex = 14;
			this.panelLTC.Visible = false;
			// 
			// lblLTCPower
			// 
			this.lblLTCPower.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblLTCPower.Location = new System.Drawing.Point(95, 296);
			this.lblLTCPower.Name = "lblLTCPower";
			this.lblLTCPower.Size = new System.Drawing.Size(72, 18);
			this.lblLTCPower.TabIndex = 24;
			this.lblLTCPower.Text = "0 W";
			this.lblLTCPower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSpeed
			// 
			this.lblSpeed.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSpeed.Location = new System.Drawing.Point(9, 296);
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Size = new System.Drawing.Size(72, 18);
			this.lblSpeed.TabIndex = 23;
			this.lblSpeed.Text = "0 mm/s";
			this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.Controls.Add(this.nudLTCSpeed);
			this.panel3.Controls.Add(this.label18);
			this.panel3.Controls.Add(this.tbSpeed);
			this.panel3.Controls.Add(this.nudLTCCurrent);
			this.panel3.Controls.Add(this.nudLTCPWM);
			this.panel3.Controls.Add(this.label5);
			this.panel3.Controls.Add(this.tbCurrent);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Controls.Add(this.tbPWM);
			this.panel3.Location = new System.Drawing.Point(10, 432);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(157, 174);
			this.panel3.TabIndex = 22;
			// 
			// nudLTCSpeed
			// 
			this.nudLTCSpeed.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.nudLTCSpeed.Location = new System.Drawing.Point(90, 109);
			this.nudLTCSpeed.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.nudLTCSpeed.Name = "nudLTCSpeed";
			this.nudLTCSpeed.Size = new System.Drawing.Size(67, 18);
			this.nudLTCSpeed.TabIndex = 29;
			this.nudLTCSpeed.ValueChanged += new System.EventHandler(this.NudLTCSpeed_ValueChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(4, 109);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(39, 13);
			this.label18.TabIndex = 28;
			this.label18.Text = "Speed";
			// 
			// tbSpeed
			// 
			this.tbSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbSpeed.Location = new System.Drawing.Point(2, 125);
			this.tbSpeed.Maximum = 10000;
			this.tbSpeed.Name = "tbSpeed";
			this.tbSpeed.Size = new System.Drawing.Size(146, 45);
			this.tbSpeed.TabIndex = 27;
			this.tbSpeed.TickFrequency = 400;
			this.tbSpeed.Scroll += new System.EventHandler(this.TbSpeed_Scroll);
			// 
			// nudLTCCurrent
			// 
			this.nudLTCCurrent.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.nudLTCCurrent.Location = new System.Drawing.Point(90, 57);
			this.nudLTCCurrent.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
			this.nudLTCCurrent.Name = "nudLTCCurrent";
			this.nudLTCCurrent.Size = new System.Drawing.Size(67, 18);
			this.nudLTCCurrent.TabIndex = 26;
			this.nudLTCCurrent.ValueChanged += new System.EventHandler(this.nudLTCCurrent_ValueChanged);
			// 
			// nudLTCPWM
			// 
			this.nudLTCPWM.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.nudLTCPWM.Location = new System.Drawing.Point(90, 3);
			this.nudLTCPWM.Maximum = new decimal(new int[] {
            750,
            0,
            0,
            0});
			this.nudLTCPWM.Name = "nudLTCPWM";
			this.nudLTCPWM.Size = new System.Drawing.Size(67, 18);
			this.nudLTCPWM.TabIndex = 25;
			this.nudLTCPWM.ValueChanged += new System.EventHandler(this.nudLTCPWM_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(4, 57);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(46, 13);
			this.label5.TabIndex = 24;
			this.label5.Text = "Current";
			// 
			// tbCurrent
			// 
			this.tbCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCurrent.Location = new System.Drawing.Point(2, 73);
			this.tbCurrent.Maximum = 20000;
			this.tbCurrent.Name = "tbCurrent";
			this.tbCurrent.Size = new System.Drawing.Size(146, 45);
			this.tbCurrent.TabIndex = 23;
			this.tbCurrent.TickFrequency = 400;
			this.tbCurrent.Scroll += new System.EventHandler(this.tbCurrent_Scroll);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 13);
			this.label4.TabIndex = 22;
			this.label4.Text = "PWM";
			// 
			// tbPWM
			// 
			this.tbPWM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbPWM.Location = new System.Drawing.Point(3, 22);
			this.tbPWM.Maximum = 750;
			this.tbPWM.Name = "tbPWM";
			this.tbPWM.Size = new System.Drawing.Size(146, 45);
			this.tbPWM.TabIndex = 21;
			this.tbPWM.TickFrequency = 20;
			this.tbPWM.Scroll += new System.EventHandler(this.tbPWM_Scroll);
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.Controls.Add(this.chkAutomove);
			this.panel2.Controls.Add(this.btnFav4);
			this.panel2.Controls.Add(this.btnFav3);
			this.panel2.Controls.Add(this.btnFav2);
			this.panel2.Controls.Add(this.lblPosition);
			this.panel2.Controls.Add(this.btnUp);
			this.panel2.Controls.Add(this.btnDown);
			this.panel2.Controls.Add(this.btnFav1);
			this.panel2.Location = new System.Drawing.Point(10, 317);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(157, 109);
			this.panel2.TabIndex = 12;
			// 
			// chkAutomove
			// 
			this.chkAutomove.AutoSize = true;
			this.chkAutomove.Location = new System.Drawing.Point(51, 47);
			this.chkAutomove.Name = "chkAutomove";
			this.chkAutomove.Size = new System.Drawing.Size(33, 17);
			this.chkAutomove.TabIndex = 11;
			this.chkAutomove.Text = "A";
			this.chkAutomove.UseVisualStyleBackColor = true;
			this.chkAutomove.Click += new System.EventHandler(this.chkAutomove_Click);
			// 
			// btnFav4
			// 
			this.btnFav4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFav4.Location = new System.Drawing.Point(125, 72);
			this.btnFav4.Name = "btnFav4";
			this.btnFav4.Size = new System.Drawing.Size(29, 23);
			this.btnFav4.TabIndex = 10;
			this.btnFav4.Tag = "4";
			this.btnFav4.Text = "4";
			this.btnFav4.UseVisualStyleBackColor = true;
			this.btnFav4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKeypadNum_MouseDown);
			this.btnFav4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnKeypad_MouseUp);
			// 
			// btnFav3
			// 
			this.btnFav3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFav3.Location = new System.Drawing.Point(90, 72);
			this.btnFav3.Name = "btnFav3";
			this.btnFav3.Size = new System.Drawing.Size(29, 23);
			this.btnFav3.TabIndex = 9;
			this.btnFav3.Tag = "3";
			this.btnFav3.Text = "3";
			this.btnFav3.UseVisualStyleBackColor = true;
			this.btnFav3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKeypadNum_MouseDown);
			this.btnFav3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnKeypad_MouseUp);
			// 
			// btnFav2
			// 
			this.btnFav2.Location = new System.Drawing.Point(38, 72);
			this.btnFav2.Name = "btnFav2";
			this.btnFav2.Size = new System.Drawing.Size(29, 23);
			this.btnFav2.TabIndex = 8;
			this.btnFav2.Tag = "2";
			this.btnFav2.Text = "2";
			this.btnFav2.UseVisualStyleBackColor = true;
			this.btnFav2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKeypadNum_MouseDown);
			this.btnFav2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnKeypad_MouseUp);
			// 
			// lblPosition
			// 
			this.lblPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPosition.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPosition.Location = new System.Drawing.Point(0, 0);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(154, 40);
			this.lblPosition.TabIndex = 7;
			this.lblPosition.Text = "0";
			this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(3, 43);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(47, 23);
			this.btnUp.TabIndex = 0;
			this.btnUp.Tag = "5";
			this.btnUp.Text = "Up";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKeypad_MouseDown);
			this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnKeypad_MouseUp);
			// 
			// btnDown
			// 
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.Location = new System.Drawing.Point(107, 43);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(47, 23);
			this.btnDown.TabIndex = 1;
			this.btnDown.Tag = "6";
			this.btnDown.Text = "Down";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKeypad_MouseDown);
			this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnKeypad_MouseUp);
			// 
			// btnFav1
			// 
			this.btnFav1.Location = new System.Drawing.Point(3, 72);
			this.btnFav1.Name = "btnFav1";
			this.btnFav1.Size = new System.Drawing.Size(29, 23);
			this.btnFav1.TabIndex = 2;
			this.btnFav1.Tag = "1";
			this.btnFav1.Text = "1";
			this.btnFav1.UseVisualStyleBackColor = true;
			this.btnFav1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnKeypadNum_MouseDown);
			this.btnFav1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnKeypad_MouseUp);
			// 
			// phTestPanel
			// 
			this.phTestPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.phTestPanel.Enabled = false;
			this.phTestPanel.Location = new System.Drawing.Point(10, 227);
			this.phTestPanel.Name = "phTestPanel";
			this.phTestPanel.Size = new System.Drawing.Size(157, 66);
			this.phTestPanel.TabIndex = 11;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "System mode";
			// 
			// sysModePanel
			// 
			this.sysModePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.sysModePanel.Enabled = false;
			this.sysModePanel.Location = new System.Drawing.Point(10, 21);
			this.sysModePanel.Name = "sysModePanel";
			this.sysModePanel.Size = new System.Drawing.Size(157, 187);
			this.sysModePanel.TabIndex = 10;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 211);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Peripeherial test";
			// 
			// tsLTCMove
			// 
			this.tsLTCMove.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsLTCMove.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsDirectPWMControlLeft,
            this.tsDirectPWMControlUp,
            this.tsDirectPWMControlDown,
            this.tsDirectPWMControlRight,
            this.toolStripSeparator5,
            this.toolStripLabel2,
            this.tsDirectCurrentControlLeft,
            this.tsDirectCurrentControlUp,
            this.tsDirectCurrentControlDown,
            this.tsDirectCurrentControlRight,
            this.toolStripSeparator15,
            this.toolStripLabel3,
            this.tsDirectSpeedUp,
            this.tsDirectSpeedDown,
            this.toolStripSeparator23,
            this.tsResetDeviceAddress});
			this.tsLTCMove.Location = new System.Drawing.Point(0, 108);
			this.tsLTCMove.Name = "tsLTCMove";
			this.tsLTCMove.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsLTCMove.Size = new System.Drawing.Size(1420, 25);
			this.tsLTCMove.TabIndex = 16;
			this.tsLTCMove.Text = "toolStrip2";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(77, 22);
			this.toolStripLabel1.Text = "PWM control";
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(88, 22);
			this.toolStripLabel2.Text = "Current control";
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(39, 22);
			this.toolStripLabel3.Text = "Speed";
			// 
			// tsDirectSpeedUp
			// 
			this.tsDirectSpeedUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectSpeedUp.Enabled = false;
			this.tsDirectSpeedUp.Image = ((System.Drawing.Image)(resources.GetObject("tsDirectSpeedUp.Image")));
			this.tsDirectSpeedUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectSpeedUp.Name = "tsDirectSpeedUp";
			this.tsDirectSpeedUp.Size = new System.Drawing.Size(23, 22);
			this.tsDirectSpeedUp.Tag = "1";
			this.tsDirectSpeedUp.Text = "Direct Current Up";
			this.tsDirectSpeedUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TsDirectSpeedUp_MouseDown);
			this.tsDirectSpeedUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TsDirectSpeed_MouseUp);
			// 
			// tsDirectSpeedDown
			// 
			this.tsDirectSpeedDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDirectSpeedDown.Enabled = false;
			this.tsDirectSpeedDown.Image = ((System.Drawing.Image)(resources.GetObject("tsDirectSpeedDown.Image")));
			this.tsDirectSpeedDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsDirectSpeedDown.Name = "tsDirectSpeedDown";
			this.tsDirectSpeedDown.Size = new System.Drawing.Size(23, 22);
			this.tsDirectSpeedDown.Tag = "2";
			this.tsDirectSpeedDown.Text = "Direct Current Down";
			this.tsDirectSpeedDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TsDirectSpeedDown_MouseDown);
			this.tsDirectSpeedDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TsDirectSpeed_MouseUp);
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
			// 
			// tsResetDeviceAddress
			// 
			this.tsResetDeviceAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsResetDeviceAddress.Image = ((System.Drawing.Image)(resources.GetObject("tsResetDeviceAddress.Image")));
			this.tsResetDeviceAddress.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsResetDeviceAddress.Name = "tsResetDeviceAddress";
			this.tsResetDeviceAddress.Size = new System.Drawing.Size(119, 22);
			this.tsResetDeviceAddress.Text = "Reset device address";
			this.tsResetDeviceAddress.Click += new System.EventHandler(this.tsResetDeviceAddress_Click);
			// 
			// tsLTCDeviceAction
			// 
			this.tsLTCDeviceAction.Enabled = false;
			this.tsLTCDeviceAction.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsLTCDeviceAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator6,
            this.tsSWDefaults,
            this.toolStripSeparator11,
            this.btnSaveFactory,
            this.toolStripSeparator10,
            this.btnLoadFactory,
            this.toolStripSeparator9,
            this.btnSaveUserSettings,
            this.tsseparatorUser0,
            this.btnLoadUserSettings,
            this.tsseparatorUser1,
            this.chkTogglePS,
            this.toolStripSeparator14,
            this.toolStripButton7,
            this.tsbResetVirtualEE,
            this.toolStripButton8,
            this.toolStripSeparator13,
            this.tsMisc,
            this.tsRestoreSelfdescriptor,
            this.tsWriteEnable,
            this.tsApplySpecification,
            this.toolStripSeparator8});
			this.tsLTCDeviceAction.Location = new System.Drawing.Point(0, 133);
			this.tsLTCDeviceAction.Name = "tsLTCDeviceAction";
			this.tsLTCDeviceAction.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsLTCDeviceAction.Size = new System.Drawing.Size(1420, 38);
			this.tsLTCDeviceAction.TabIndex = 18;
			this.tsLTCDeviceAction.Text = "toolStrip3";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripButton1.Image = global::ServiceApplication.Properties.Resources.bomb;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(39, 35);
			this.toolStripButton1.Text = "Reset";
			this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton1.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
			// 
			// tsSWDefaults
			// 
			this.tsSWDefaults.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsSWDefaults.Image = global::ServiceApplication.Properties.Resources.book;
			this.tsSWDefaults.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsSWDefaults.Name = "tsSWDefaults";
			this.tsSWDefaults.Size = new System.Drawing.Size(73, 35);
			this.tsSWDefaults.Text = "SW defaults";
			this.tsSWDefaults.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsSWDefaults.Click += new System.EventHandler(this.btnLoadSWDefaults_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 38);
			// 
			// btnSaveFactory
			// 
			this.btnSaveFactory.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSaveFactory.Image = global::ServiceApplication.Properties.Resources.bug_add;
			this.btnSaveFactory.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveFactory.Name = "btnSaveFactory";
			this.btnSaveFactory.Size = new System.Drawing.Size(105, 35);
			this.btnSaveFactory.Text = "Save to Controller";
			this.btnSaveFactory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnSaveFactory.Click += new System.EventHandler(this.btnSaveFactory_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 38);
			// 
			// btnLoadFactory
			// 
			this.btnLoadFactory.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnLoadFactory.Image = global::ServiceApplication.Properties.Resources.bug_go;
			this.btnLoadFactory.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLoadFactory.Name = "btnLoadFactory";
			this.btnLoadFactory.Size = new System.Drawing.Size(122, 35);
			this.btnLoadFactory.Text = "Load from Controller";
			this.btnLoadFactory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnLoadFactory.Click += new System.EventHandler(this.btnLoadFactory_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 38);
			// 
			// btnSaveUserSettings
			// 
			this.btnSaveUserSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSaveUserSettings.Image = global::ServiceApplication.Properties.Resources.user_add;
			this.btnSaveUserSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveUserSettings.Name = "btnSaveUserSettings";
			this.btnSaveUserSettings.Size = new System.Drawing.Size(104, 35);
			this.btnSaveUserSettings.Text = "Save user settings";
			this.btnSaveUserSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnSaveUserSettings.Click += new System.EventHandler(this.btnSaveUserSettings_Click);
			// 
			// tsseparatorUser0
			// 
			this.tsseparatorUser0.Name = "tsseparatorUser0";
			this.tsseparatorUser0.Size = new System.Drawing.Size(6, 38);
			// 
			// btnLoadUserSettings
			// 
			this.btnLoadUserSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnLoadUserSettings.Image = global::ServiceApplication.Properties.Resources.user_go;
			this.btnLoadUserSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLoadUserSettings.Name = "btnLoadUserSettings";
			this.btnLoadUserSettings.Size = new System.Drawing.Size(106, 35);
			this.btnLoadUserSettings.Text = "Load user settings";
			this.btnLoadUserSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnLoadUserSettings.Click += new System.EventHandler(this.btnLoadUserSettings_Click);
			// 
			// tsseparatorUser1
			// 
			this.tsseparatorUser1.Name = "tsseparatorUser1";
			this.tsseparatorUser1.Size = new System.Drawing.Size(6, 38);
			// 
			// chkTogglePS
			// 
			this.chkTogglePS.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.chkTogglePS.CheckOnClick = true;
			this.chkTogglePS.Image = global::ServiceApplication.Properties.Resources.cog_add;
			this.chkTogglePS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.chkTogglePS.Name = "chkTogglePS";
			this.chkTogglePS.Size = new System.Drawing.Size(62, 35);
			this.chkTogglePS.Text = "Enable PS";
			this.chkTogglePS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.chkTogglePS.Click += new System.EventHandler(this.chkTogglePS_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(6, 38);
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripButton7.Image = global::ServiceApplication.Properties.Resources.tag_blue_delete;
			this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Size = new System.Drawing.Size(82, 35);
			this.toolStripButton7.Text = "Reset postion";
			this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton7.Click += new System.EventHandler(this.tsResetPos_Click);
			// 
			// tsbResetVirtualEE
			// 
			this.tsbResetVirtualEE.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsbResetVirtualEE.Image = global::ServiceApplication.Properties.Resources.table_delete;
			this.tsbResetVirtualEE.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbResetVirtualEE.Name = "tsbResetVirtualEE";
			this.tsbResetVirtualEE.Size = new System.Drawing.Size(61, 35);
			this.tsbResetVirtualEE.Text = "Reset VEE";
			this.tsbResetVirtualEE.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsbResetVirtualEE.Click += new System.EventHandler(this.ResetVirtualEE_Click);
			// 
			// toolStripButton8
			// 
			this.toolStripButton8.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripButton8.Image = global::ServiceApplication.Properties.Resources.bug_delete;
			this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Size = new System.Drawing.Size(72, 35);
			this.toolStripButton8.Text = "Reset Errors";
			this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton8.Click += new System.EventHandler(this.ResetErrors_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(6, 38);
			// 
			// tsMisc
			// 
			this.tsMisc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupUserSettingsToolStripMenuItem,
            this.backupUserSettingsToolStripMenuItem1,
            this.pathDetectToolStripMenuItem,
            this.hubModeToolStripMenuItem});
			this.tsMisc.Image = global::ServiceApplication.Properties.Resources.transmit;
			this.tsMisc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMisc.Name = "tsMisc";
			this.tsMisc.Size = new System.Drawing.Size(77, 35);
			this.tsMisc.Text = "Misc stuffz";
			this.tsMisc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// backupUserSettingsToolStripMenuItem
			// 
			this.backupUserSettingsToolStripMenuItem.Name = "backupUserSettingsToolStripMenuItem";
			this.backupUserSettingsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.backupUserSettingsToolStripMenuItem.Text = "Backup user settings";
			this.backupUserSettingsToolStripMenuItem.Click += new System.EventHandler(this.tsBackupUserSetting_Click);
			// 
			// backupUserSettingsToolStripMenuItem1
			// 
			this.backupUserSettingsToolStripMenuItem1.Name = "backupUserSettingsToolStripMenuItem1";
			this.backupUserSettingsToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
			this.backupUserSettingsToolStripMenuItem1.Text = "Restore user settings";
			this.backupUserSettingsToolStripMenuItem1.Click += new System.EventHandler(this.tsRestoreUserSetting_Click);
			// 
			// pathDetectToolStripMenuItem
			// 
			this.pathDetectToolStripMenuItem.Name = "pathDetectToolStripMenuItem";
			this.pathDetectToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.pathDetectToolStripMenuItem.Text = "Path detect";
			this.pathDetectToolStripMenuItem.Click += new System.EventHandler(this.PathDetectToolStripMenuItem_Click);
			// 
			// hubModeToolStripMenuItem
			// 
			this.hubModeToolStripMenuItem.Name = "hubModeToolStripMenuItem";
			this.hubModeToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.hubModeToolStripMenuItem.Text = "Hub mode";
			this.hubModeToolStripMenuItem.Click += new System.EventHandler(this.HubModeToolStripMenuItem_Click);
			// 
			// tsRestoreSelfdescriptor
			// 
			this.tsRestoreSelfdescriptor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsRestoreSelfdescriptor.Image = global::ServiceApplication.Properties.Resources.door_out;
			this.tsRestoreSelfdescriptor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsRestoreSelfdescriptor.Name = "tsRestoreSelfdescriptor";
			this.tsRestoreSelfdescriptor.Size = new System.Drawing.Size(125, 35);
			this.tsRestoreSelfdescriptor.Text = "Restore Selfdescriptor";
			this.tsRestoreSelfdescriptor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsRestoreSelfdescriptor.Click += new System.EventHandler(this.tsRestoreSelfdescriptor_Click);
			// 
			// tsWriteEnable
			// 
			this.tsWriteEnable.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsWriteEnable.CheckOnClick = true;
			this.tsWriteEnable.Image = global::ServiceApplication.Properties.Resources.door_in;
			this.tsWriteEnable.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsWriteEnable.Name = "tsWriteEnable";
			this.tsWriteEnable.Size = new System.Drawing.Size(84, 35);
			this.tsWriteEnable.Text = "Write Enabled";
			this.tsWriteEnable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsWriteEnable.Click += new System.EventHandler(this.tsWriteEnable_Click);
			// 
			// tsApplySpecification
			// 
			this.tsApplySpecification.Image = global::ServiceApplication.Properties.Resources.brick_go;
			this.tsApplySpecification.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsApplySpecification.Name = "tsApplySpecification";
			this.tsApplySpecification.Size = new System.Drawing.Size(112, 35);
			this.tsApplySpecification.Text = "Apply specification";
			this.tsApplySpecification.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsApplySpecification.Click += new System.EventHandler(this.tsApplySpecification_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 38);
			// 
			// panelHub
			// 
			this.panelHub.Controls.Add(this.btnTunP5);
			this.panelHub.Controls.Add(this.btnTunP4);
			this.panelHub.Controls.Add(this.btnTunP3);
			this.panelHub.Controls.Add(this.btnTunP2);
			this.panelHub.Controls.Add(this.btnTunP1);
			this.panelHub.Controls.Add(this.btnTunP0);
			this.panelHub.Controls.Add(this.btnHubClear);
			this.panelHub.Controls.Add(this.btnHubReference);
			this.panelHub.Controls.Add(this.panel1);
			this.panelHub.Controls.Add(this.label7);
			this.panelHub.Controls.Add(this.panelHubConfigIndex);
			this.panelHub.Controls.Add(this.label6);
			this.panelHub.Controls.Add(this.pictureBox2);
			this.panelHub.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelHub.Location = new System.Drawing.Point(177, 209);
			this.panelHub.Name = "panelHub";
			this.panelHub.Size = new System.Drawing.Size(162, 790);
			this.panelHub.TabIndex = 20;
			this.panelHub.Visible = false;
			// 
			// btnTunP5
			// 
			this.btnTunP5.Location = new System.Drawing.Point(9, 540);
			this.btnTunP5.Name = "btnTunP5";
			this.btnTunP5.Size = new System.Drawing.Size(143, 23);
			this.btnTunP5.TabIndex = 21;
			this.btnTunP5.Tag = "5";
			this.btnTunP5.Text = "Tunnel to P5";
			this.btnTunP5.UseVisualStyleBackColor = true;
			this.btnTunP5.Click += new System.EventHandler(this.BtnTun_Click);
			// 
			// btnTunP4
			// 
			this.btnTunP4.Location = new System.Drawing.Point(9, 511);
			this.btnTunP4.Name = "btnTunP4";
			this.btnTunP4.Size = new System.Drawing.Size(143, 23);
			this.btnTunP4.TabIndex = 20;
			this.btnTunP4.Tag = "4";
			this.btnTunP4.Text = "Tunnel to P4";
			this.btnTunP4.UseVisualStyleBackColor = true;
			this.btnTunP4.Click += new System.EventHandler(this.BtnTun_Click);
			// 
			// btnTunP3
			// 
			this.btnTunP3.Location = new System.Drawing.Point(9, 482);
			this.btnTunP3.Name = "btnTunP3";
			this.btnTunP3.Size = new System.Drawing.Size(143, 23);
			this.btnTunP3.TabIndex = 19;
			this.btnTunP3.Tag = "3";
			this.btnTunP3.Text = "Tunnel to P3";
			this.btnTunP3.UseVisualStyleBackColor = true;
			this.btnTunP3.Click += new System.EventHandler(this.BtnTun_Click);
			// 
			// btnTunP2
			// 
			this.btnTunP2.Location = new System.Drawing.Point(9, 453);
			this.btnTunP2.Name = "btnTunP2";
			this.btnTunP2.Size = new System.Drawing.Size(143, 23);
			this.btnTunP2.TabIndex = 18;
			this.btnTunP2.Tag = "2";
			this.btnTunP2.Text = "Tunnel to P2";
			this.btnTunP2.UseVisualStyleBackColor = true;
			this.btnTunP2.Click += new System.EventHandler(this.BtnTun_Click);
			// 
			// btnTunP1
			// 
			this.btnTunP1.Location = new System.Drawing.Point(9, 424);
			this.btnTunP1.Name = "btnTunP1";
			this.btnTunP1.Size = new System.Drawing.Size(143, 23);
			this.btnTunP1.TabIndex = 17;
			this.btnTunP1.Tag = "1";
			this.btnTunP1.Text = "Tunnel to P1";
			this.btnTunP1.UseVisualStyleBackColor = true;
			this.btnTunP1.Click += new System.EventHandler(this.BtnTun_Click);
			// 
			// btnTunP0
			// 
			this.btnTunP0.Location = new System.Drawing.Point(9, 395);
			this.btnTunP0.Name = "btnTunP0";
			this.btnTunP0.Size = new System.Drawing.Size(143, 23);
			this.btnTunP0.TabIndex = 16;
			this.btnTunP0.Tag = "0";
			this.btnTunP0.Text = "Tunnel to P0";
			this.btnTunP0.UseVisualStyleBackColor = true;
			this.btnTunP0.Click += new System.EventHandler(this.BtnTun_Click);
			// 
			// btnHubClear
			// 
			this.btnHubClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHubClear.Location = new System.Drawing.Point(3, 764);
			this.btnHubClear.Name = "btnHubClear";
			this.btnHubClear.Size = new System.Drawing.Size(156, 23);
			this.btnHubClear.TabIndex = 15;
			this.btnHubClear.Text = "Clear hub";
			this.btnHubClear.UseVisualStyleBackColor = true;
			this.btnHubClear.Click += new System.EventHandler(this.btnHubClear_Click);
			// 
			// btnHubReference
			// 
			this.btnHubReference.Location = new System.Drawing.Point(9, 252);
			this.btnHubReference.Name = "btnHubReference";
			this.btnHubReference.Size = new System.Drawing.Size(143, 23);
			this.btnHubReference.TabIndex = 14;
			this.btnHubReference.Text = "Reference mode";
			this.btnHubReference.UseVisualStyleBackColor = true;
			this.btnHubReference.Click += new System.EventHandler(this.btnHubReference_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button3);
			this.panel1.Controls.Add(this.lblHubPosition);
			this.panel1.Controls.Add(this.btnHubUp);
			this.panel1.Controls.Add(this.btnHubDown);
			this.panel1.Controls.Add(this.button6);
			this.panel1.Location = new System.Drawing.Point(10, 286);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(142, 103);
			this.panel1.TabIndex = 13;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(108, 75);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(29, 23);
			this.button1.TabIndex = 10;
			this.button1.Tag = "4";
			this.button1.Text = "4";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(73, 75);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(29, 23);
			this.button2.TabIndex = 9;
			this.button2.Tag = "3";
			this.button2.Text = "3";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(38, 75);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(29, 23);
			this.button3.TabIndex = 8;
			this.button3.Tag = "2";
			this.button3.Text = "2";
			this.button3.UseVisualStyleBackColor = true;
			// 
			// lblHubPosition
			// 
			this.lblHubPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHubPosition.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblHubPosition.Location = new System.Drawing.Point(0, 3);
			this.lblHubPosition.Name = "lblHubPosition";
			this.lblHubPosition.Size = new System.Drawing.Size(139, 40);
			this.lblHubPosition.TabIndex = 7;
			this.lblHubPosition.Text = "0";
			this.lblHubPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnHubUp
			// 
			this.btnHubUp.Location = new System.Drawing.Point(3, 46);
			this.btnHubUp.Name = "btnHubUp";
			this.btnHubUp.Size = new System.Drawing.Size(47, 23);
			this.btnHubUp.TabIndex = 0;
			this.btnHubUp.Tag = "5";
			this.btnHubUp.Text = "Up";
			this.btnHubUp.UseVisualStyleBackColor = true;
			this.btnHubUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHubMove_MouseDown);
			this.btnHubUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnHubMove_MouseUp);
			// 
			// btnHubDown
			// 
			this.btnHubDown.Location = new System.Drawing.Point(92, 46);
			this.btnHubDown.Name = "btnHubDown";
			this.btnHubDown.Size = new System.Drawing.Size(47, 23);
			this.btnHubDown.TabIndex = 1;
			this.btnHubDown.Tag = "6";
			this.btnHubDown.Text = "Down";
			this.btnHubDown.UseVisualStyleBackColor = true;
			this.btnHubDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHubMove_MouseDown);
			this.btnHubDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnHubMove_MouseUp);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(3, 75);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(29, 23);
			this.button6.TabIndex = 2;
			this.button6.Tag = "1";
			this.button6.Text = "1";
			this.button6.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 53);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(73, 13);
			this.label7.TabIndex = 11;
			this.label7.Text = "Config Index";
			// 
			// panelHubConfigIndex
			// 
			this.panelHubConfigIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panelHubConfigIndex.Enabled = false;
			this.panelHubConfigIndex.Location = new System.Drawing.Point(10, 69);
			this.panelHubConfigIndex.Name = "panelHubConfigIndex";
			this.panelHubConfigIndex.Size = new System.Drawing.Size(142, 177);
			this.panelHubConfigIndex.TabIndex = 12;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.White;
			this.label6.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label6.Location = new System.Drawing.Point(21, 12);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(124, 25);
			this.label6.TabIndex = 1;
			this.label6.Text = "Hub Control";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.White;
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(162, 50);
			this.pictureBox2.TabIndex = 0;
			this.pictureBox2.TabStop = false;
			// 
			// tsHubDeviceAction
			// 
			this.tsHubDeviceAction.Enabled = false;
			this.tsHubDeviceAction.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsHubDeviceAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripSeparator7,
            this.tsSetLTCMode,
            this.toolStripSeparator21,
            this.tsHubSaveConfig,
            this.tsHubLoadConfig,
            this.tsHubClearConfig,
            this.toolStripSeparator12,
            this.tsHubSaveStorage,
            this.tsHubLoadStorage,
            this.tsHubCleanStorage,
            this.toolStripSeparator16,
            this.tsHubWriteEnable,
            this.toolStripSeparator20,
            this.toolStripButton6,
            this.toolStripButton9,
            this.tsHubCleanAllStorage,
            this.toolStripSeparator22,
            this.tsHubLTTest,
            this.tsResetAll});
			this.tsHubDeviceAction.Location = new System.Drawing.Point(0, 171);
			this.tsHubDeviceAction.Name = "tsHubDeviceAction";
			this.tsHubDeviceAction.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsHubDeviceAction.Size = new System.Drawing.Size(1420, 38);
			this.tsHubDeviceAction.TabIndex = 21;
			this.tsHubDeviceAction.Text = "toolStrip3";
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.Image = global::ServiceApplication.Properties.Resources.bomb;
			this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new System.Drawing.Size(39, 35);
			this.toolStripButton5.Text = "Reset";
			this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton5.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 38);
			// 
			// tsSetLTCMode
			// 
			this.tsSetLTCMode.Image = global::ServiceApplication.Properties.Resources.brick_go;
			this.tsSetLTCMode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsSetLTCMode.Name = "tsSetLTCMode";
			this.tsSetLTCMode.Size = new System.Drawing.Size(63, 35);
			this.tsSetLTCMode.Text = "LTC Mode";
			this.tsSetLTCMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsSetLTCMode.Click += new System.EventHandler(this.tsSetLTCMode_Click);
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(6, 38);
			// 
			// tsHubSaveConfig
			// 
			this.tsHubSaveConfig.Image = global::ServiceApplication.Properties.Resources.disk;
			this.tsHubSaveConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubSaveConfig.Name = "tsHubSaveConfig";
			this.tsHubSaveConfig.Size = new System.Drawing.Size(72, 35);
			this.tsHubSaveConfig.Text = "Save config";
			this.tsHubSaveConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubSaveConfig.Click += new System.EventHandler(this.tsHubSaveConfig_Click);
			// 
			// tsHubLoadConfig
			// 
			this.tsHubLoadConfig.Image = global::ServiceApplication.Properties.Resources.plugin_go;
			this.tsHubLoadConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubLoadConfig.Name = "tsHubLoadConfig";
			this.tsHubLoadConfig.Size = new System.Drawing.Size(74, 35);
			this.tsHubLoadConfig.Text = "Load config";
			this.tsHubLoadConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubLoadConfig.Click += new System.EventHandler(this.tsHubLoadConfig_Click);
			// 
			// tsHubClearConfig
			// 
			this.tsHubClearConfig.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsHubClearConfig.Image = global::ServiceApplication.Properties.Resources.bin_empty1;
			this.tsHubClearConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubClearConfig.Name = "tsHubClearConfig";
			this.tsHubClearConfig.Size = new System.Drawing.Size(75, 35);
			this.tsHubClearConfig.Text = "Clear config";
			this.tsHubClearConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubClearConfig.ToolTipText = "Clear config";
			this.tsHubClearConfig.Click += new System.EventHandler(this.tsHubClearConfig_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 38);
			// 
			// tsHubSaveStorage
			// 
			this.tsHubSaveStorage.Image = global::ServiceApplication.Properties.Resources.disk;
			this.tsHubSaveStorage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubSaveStorage.Name = "tsHubSaveStorage";
			this.tsHubSaveStorage.Size = new System.Drawing.Size(77, 35);
			this.tsHubSaveStorage.Text = "Save storage";
			this.tsHubSaveStorage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubSaveStorage.Click += new System.EventHandler(this.tsHubSaveStorage_Click);
			// 
			// tsHubLoadStorage
			// 
			this.tsHubLoadStorage.Image = global::ServiceApplication.Properties.Resources.plugin_go;
			this.tsHubLoadStorage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubLoadStorage.Name = "tsHubLoadStorage";
			this.tsHubLoadStorage.Size = new System.Drawing.Size(116, 35);
			this.tsHubLoadStorage.Text = "Load config storage";
			this.tsHubLoadStorage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubLoadStorage.Click += new System.EventHandler(this.tsHubLoadStorage_Click);
			// 
			// tsHubCleanStorage
			// 
			this.tsHubCleanStorage.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsHubCleanStorage.Image = global::ServiceApplication.Properties.Resources.bin_empty1;
			this.tsHubCleanStorage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubCleanStorage.Name = "tsHubCleanStorage";
			this.tsHubCleanStorage.Size = new System.Drawing.Size(80, 35);
			this.tsHubCleanStorage.Text = "Clear storage";
			this.tsHubCleanStorage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubCleanStorage.Click += new System.EventHandler(this.tsHubCleanStorage_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(6, 38);
			// 
			// tsHubWriteEnable
			// 
			this.tsHubWriteEnable.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsHubWriteEnable.CheckOnClick = true;
			this.tsHubWriteEnable.Image = global::ServiceApplication.Properties.Resources.door_in;
			this.tsHubWriteEnable.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubWriteEnable.Name = "tsHubWriteEnable";
			this.tsHubWriteEnable.Size = new System.Drawing.Size(84, 35);
			this.tsHubWriteEnable.Text = "Write Enabled";
			this.tsHubWriteEnable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubWriteEnable.Click += new System.EventHandler(this.tsWriteEnable_Click);
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(6, 38);
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripButton6.Image = global::ServiceApplication.Properties.Resources.table_delete;
			this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Size = new System.Drawing.Size(61, 35);
			this.toolStripButton6.Text = "Reset VEE";
			this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton6.Click += new System.EventHandler(this.ResetVirtualEE_Click);
			// 
			// toolStripButton9
			// 
			this.toolStripButton9.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripButton9.Image = global::ServiceApplication.Properties.Resources.bug_delete;
			this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton9.Name = "toolStripButton9";
			this.toolStripButton9.Size = new System.Drawing.Size(72, 35);
			this.toolStripButton9.Text = "Reset Errors";
			this.toolStripButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButton9.Click += new System.EventHandler(this.ResetErrors_Click);
			// 
			// tsHubCleanAllStorage
			// 
			this.tsHubCleanAllStorage.Image = global::ServiceApplication.Properties.Resources.bin_empty;
			this.tsHubCleanAllStorage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubCleanAllStorage.Name = "tsHubCleanAllStorage";
			this.tsHubCleanAllStorage.Size = new System.Drawing.Size(132, 35);
			this.tsHubCleanAllStorage.Text = "Clear all config storage";
			this.tsHubCleanAllStorage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubCleanAllStorage.Click += new System.EventHandler(this.tsHubCleanAllStorage_Click);
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(6, 38);
			// 
			// tsHubLTTest
			// 
			this.tsHubLTTest.Image = global::ServiceApplication.Properties.Resources.television;
			this.tsHubLTTest.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsHubLTTest.Name = "tsHubLTTest";
			this.tsHubLTTest.Size = new System.Drawing.Size(110, 35);
			this.tsHubLTTest.Text = "Toggle HUB LT Test";
			this.tsHubLTTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tsHubLTTest.Click += new System.EventHandler(this.tsHubLTTest_Click);
			// 
			// tsResetAll
			// 
			this.tsResetAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsResetAll.Image = global::ServiceApplication.Properties.Resources.bomb;
			this.tsResetAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsResetAll.Name = "tsResetAll";
			this.tsResetAll.Size = new System.Drawing.Size(23, 35);
			this.tsResetAll.Text = "Reset system";
			this.tsResetAll.Click += new System.EventHandler(this.TsResetAll_Click);
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newInstanceToolStripMenuItem,
            this.openConfigurationDirectoryToolStripMenuItem,
            this.appSettingsToolStripMenuItem,
            this.deviceRegisterDocumentationToolStripMenuItem,
            this.saveMinimalConfigToolStripMenuItem,
            this.assiciateToLTCFilesToolStripMenuItem,
            this.deassocciateLTCFilesToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
			// 
			// newInstanceToolStripMenuItem
			// 
			this.newInstanceToolStripMenuItem.Name = "newInstanceToolStripMenuItem";
			this.newInstanceToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.newInstanceToolStripMenuItem.Text = "New instance";
			this.newInstanceToolStripMenuItem.Click += new System.EventHandler(this.newInstanceToolStripMenuItem_Click);
			// 
			// openConfigurationDirectoryToolStripMenuItem
			// 
			this.openConfigurationDirectoryToolStripMenuItem.Name = "openConfigurationDirectoryToolStripMenuItem";
			this.openConfigurationDirectoryToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.openConfigurationDirectoryToolStripMenuItem.Text = "Open configuration directory";
			this.openConfigurationDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openConfigurationDirectoryToolStripMenuItem_Click);
			// 
			// appSettingsToolStripMenuItem
			// 
			this.appSettingsToolStripMenuItem.Name = "appSettingsToolStripMenuItem";
			this.appSettingsToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.appSettingsToolStripMenuItem.Text = "App settings";
			this.appSettingsToolStripMenuItem.Click += new System.EventHandler(this.appSettingsToolStripMenuItem_Click);
			// 
			// deviceRegisterDocumentationToolStripMenuItem
			// 
			this.deviceRegisterDocumentationToolStripMenuItem.Name = "deviceRegisterDocumentationToolStripMenuItem";
			this.deviceRegisterDocumentationToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.deviceRegisterDocumentationToolStripMenuItem.Text = "Device register documentation";
			this.deviceRegisterDocumentationToolStripMenuItem.Click += new System.EventHandler(this.deviceRegisterDocumentationToolStripMenuItem_Click);
			// 
			// saveMinimalConfigToolStripMenuItem
			// 
			this.saveMinimalConfigToolStripMenuItem.Name = "saveMinimalConfigToolStripMenuItem";
			this.saveMinimalConfigToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.saveMinimalConfigToolStripMenuItem.Text = "Save minimal config";
			this.saveMinimalConfigToolStripMenuItem.Click += new System.EventHandler(this.saveMinimalConfigToolStripMenuItem_Click);
			// 
			// assiciateToLTCFilesToolStripMenuItem
			// 
			this.assiciateToLTCFilesToolStripMenuItem.Name = "assiciateToLTCFilesToolStripMenuItem";
			this.assiciateToLTCFilesToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.assiciateToLTCFilesToolStripMenuItem.Text = "Assiciate to LTC files";
			this.assiciateToLTCFilesToolStripMenuItem.Click += new System.EventHandler(this.assiciateToLTCFilesToolStripMenuItem_Click);
			// 
			// deassocciateLTCFilesToolStripMenuItem
			// 
			this.deassocciateLTCFilesToolStripMenuItem.Name = "deassocciateLTCFilesToolStripMenuItem";
			this.deassocciateLTCFilesToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.deassocciateLTCFilesToolStripMenuItem.Text = "Deassocciate LTC files";
			this.deassocciateLTCFilesToolStripMenuItem.Click += new System.EventHandler(this.deassocciateLTCFilesToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// motorComparatorToolStripMenuItem
			// 
			this.motorComparatorToolStripMenuItem.Name = "motorComparatorToolStripMenuItem";
			this.motorComparatorToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.motorComparatorToolStripMenuItem.Text = "Motor Comparator";
			this.motorComparatorToolStripMenuItem.Click += new System.EventHandler(this.motorComparatorToolStripMenuItem_Click);
			// 
			// watcherToolStripMenuItem
			// 
			this.watcherToolStripMenuItem.Name = "watcherToolStripMenuItem";
			this.watcherToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.watcherToolStripMenuItem.Text = "Watcher";
			this.watcherToolStripMenuItem.Click += new System.EventHandler(this.watcherToolStripMenuItem_Click);
			// 
			// motorTestToolStripMenuItem
			// 
			this.motorTestToolStripMenuItem.Name = "motorTestToolStripMenuItem";
			this.motorTestToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.motorTestToolStripMenuItem.Text = "Motor test";
			this.motorTestToolStripMenuItem.Click += new System.EventHandler(this.motorTestToolStripMenuItem_Click);
			// 
			// logWindowToolStripMenuItem
			// 
			this.logWindowToolStripMenuItem.Name = "logWindowToolStripMenuItem";
			this.logWindowToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.logWindowToolStripMenuItem.Text = "Log window";
			this.logWindowToolStripMenuItem.Click += new System.EventHandler(this.logWindowToolStripMenuItem_Click);
			// 
			// configurationComparatorToolStripMenuItem
			// 
			this.configurationComparatorToolStripMenuItem.Name = "configurationComparatorToolStripMenuItem";
			this.configurationComparatorToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.configurationComparatorToolStripMenuItem.Text = "Configuration comparator";
			this.configurationComparatorToolStripMenuItem.Click += new System.EventHandler(this.configurationComparatorToolStripMenuItem_Click);
			// 
			// wizardToolStripMenuItem
			// 
			this.wizardToolStripMenuItem.Name = "wizardToolStripMenuItem";
			this.wizardToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.wizardToolStripMenuItem.Text = "LTC Wizard";
			this.wizardToolStripMenuItem.Click += new System.EventHandler(this.wizardToolStripMenuItem_Click);
			// 
			// massParamListToolStripMenuItem
			// 
			this.massParamListToolStripMenuItem.Name = "massParamListToolStripMenuItem";
			this.massParamListToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.massParamListToolStripMenuItem.Text = "Mass Param List";
			this.massParamListToolStripMenuItem.Click += new System.EventHandler(this.massParamListToolStripMenuItem_Click);
			// 
			// motorCalibrationToolStripMenuItem
			// 
			this.motorCalibrationToolStripMenuItem.Name = "motorCalibrationToolStripMenuItem";
			this.motorCalibrationToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.motorCalibrationToolStripMenuItem.Text = "Motor calibration";
			this.motorCalibrationToolStripMenuItem.Click += new System.EventHandler(this.motorCalibrationToolStripMenuItem_Click);
			// 
			// sTLinkReprogrammingToolStripMenuItem
			// 
			this.sTLinkReprogrammingToolStripMenuItem.Name = "sTLinkReprogrammingToolStripMenuItem";
			this.sTLinkReprogrammingToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.sTLinkReprogrammingToolStripMenuItem.Text = "ST Link Reprogramming";
			this.sTLinkReprogrammingToolStripMenuItem.Click += new System.EventHandler(this.sTLinkReprogrammingToolStripMenuItem_Click);
			// 
			// serialBLEToolStripMenuItem
			// 
			this.serialBLEToolStripMenuItem.Name = "serialBLEToolStripMenuItem";
			this.serialBLEToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.serialBLEToolStripMenuItem.Text = "Serial BLE Sniffer";
			this.serialBLEToolStripMenuItem.Click += new System.EventHandler(this.serialBLEToolStripMenuItem_Click);
			// 
			// serialTerminalToolStripMenuItem
			// 
			this.serialTerminalToolStripMenuItem.Name = "serialTerminalToolStripMenuItem";
			this.serialTerminalToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.serialTerminalToolStripMenuItem.Text = "Serial Terminal";
			this.serialTerminalToolStripMenuItem.Click += new System.EventHandler(this.serialTerminalToolStripMenuItem_Click);
			// 
			// wifiModuleToolToolStripMenuItem
			// 
			this.wifiModuleToolToolStripMenuItem.Name = "wifiModuleToolToolStripMenuItem";
			this.wifiModuleToolToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.wifiModuleToolToolStripMenuItem.Text = "WifiModule Tool";
			this.wifiModuleToolToolStripMenuItem.Click += new System.EventHandler(this.wifiModuleToolToolStripMenuItem_Click);
			// 
			// convertConfigurationToolStripMenuItem
			// 
			this.convertConfigurationToolStripMenuItem.Name = "convertConfigurationToolStripMenuItem";
			this.convertConfigurationToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.convertConfigurationToolStripMenuItem.Text = "Convert configuration";
			this.convertConfigurationToolStripMenuItem.Click += new System.EventHandler(this.convertConfigurationToolStripMenuItem_Click);
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(127, 20);
			this.configurationToolStripMenuItem.Text = "Configuration tables";
			// 
			// informationTablesToolStripMenuItem
			// 
			this.informationTablesToolStripMenuItem.Name = "informationTablesToolStripMenuItem";
			this.informationTablesToolStripMenuItem.Size = new System.Drawing.Size(116, 20);
			this.informationTablesToolStripMenuItem.Text = "Information tables";
			// 
			// functionTablesToolStripMenuItem
			// 
			this.functionTablesToolStripMenuItem.Name = "functionTablesToolStripMenuItem";
			this.functionTablesToolStripMenuItem.Size = new System.Drawing.Size(100, 20);
			this.functionTablesToolStripMenuItem.Text = "Function tables";
			// 
			// connectToolStripMenuItem
			// 
			this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
			this.connectToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
			this.connectToolStripMenuItem.Text = "Select port";
			this.connectToolStripMenuItem.DropDownOpening += new System.EventHandler(this.connectToolStripMenuItem_DropDownOpening);
			// 
			// chartToolStripMenuItem
			// 
			this.chartToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.chartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFromFileToolStripMenuItem,
            this.saveToFileToolStripMenuItem,
            this.toolStripSeparator19,
            this.openChartToolStripMenuItem,
            this.openAlllChartToolStripMenuItem,
            this.saveChartPositionsToolStripMenuItem,
            this.clearChartPositionsToolStripMenuItem,
            this.toolStripSeparator18,
            this.pollSetupToolStripMenuItem,
            this.dataDumpToolStripMenuItem});
			this.chartToolStripMenuItem.Name = "chartToolStripMenuItem";
			this.chartToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.chartToolStripMenuItem.Text = "Chart";
			// 
			// loadFromFileToolStripMenuItem
			// 
			this.loadFromFileToolStripMenuItem.Name = "loadFromFileToolStripMenuItem";
			this.loadFromFileToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.loadFromFileToolStripMenuItem.Text = "Load from file";
			this.loadFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadFromFileToolStripMenuItem_Click);
			// 
			// saveToFileToolStripMenuItem
			// 
			this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
			this.saveToFileToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.saveToFileToolStripMenuItem.Text = "Save to file";
			this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(150, 6);
			// 
			// openChartToolStripMenuItem
			// 
			this.openChartToolStripMenuItem.Name = "openChartToolStripMenuItem";
			this.openChartToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.openChartToolStripMenuItem.Text = "New chart";
			this.openChartToolStripMenuItem.Click += new System.EventHandler(this.tsChart_Click);
			// 
			// openAlllChartToolStripMenuItem
			// 
			this.openAlllChartToolStripMenuItem.Name = "openAlllChartToolStripMenuItem";
			this.openAlllChartToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.openAlllChartToolStripMenuItem.Text = "Open all charts";
			this.openAlllChartToolStripMenuItem.Click += new System.EventHandler(this.tsOpenAllChart_Click);
			// 
			// saveChartPositionsToolStripMenuItem
			// 
			this.saveChartPositionsToolStripMenuItem.Name = "saveChartPositionsToolStripMenuItem";
			this.saveChartPositionsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.saveChartPositionsToolStripMenuItem.Text = "Save charts";
			this.saveChartPositionsToolStripMenuItem.Click += new System.EventHandler(this.saveChartPositionsToolStripMenuItem_Click);
			// 
			// clearChartPositionsToolStripMenuItem
			// 
			this.clearChartPositionsToolStripMenuItem.Name = "clearChartPositionsToolStripMenuItem";
			this.clearChartPositionsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.clearChartPositionsToolStripMenuItem.Text = "Clear charts";
			this.clearChartPositionsToolStripMenuItem.Click += new System.EventHandler(this.tsClearChartPositions_Click);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(150, 6);
			// 
			// pollSetupToolStripMenuItem
			// 
			this.pollSetupToolStripMenuItem.Name = "pollSetupToolStripMenuItem";
			this.pollSetupToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.pollSetupToolStripMenuItem.Text = "Table poll rate";
			this.pollSetupToolStripMenuItem.Click += new System.EventHandler(this.pollSetupToolStripMenuItem_Click);
			// 
			// dataDumpToolStripMenuItem
			// 
			this.dataDumpToolStripMenuItem.Name = "dataDumpToolStripMenuItem";
			this.dataDumpToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.dataDumpToolStripMenuItem.Text = "Data dump";
			this.dataDumpToolStripMenuItem.Click += new System.EventHandler(this.dataDumpToolStripMenuItem_Click);
			// 
			// mnuAppVersion
			// 
			this.mnuAppVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.mnuAppVersion.Name = "mnuAppVersion";
			this.mnuAppVersion.Size = new System.Drawing.Size(52, 20);
			this.mnuAppVersion.Text = "About";
			this.mnuAppVersion.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.configurationToolStripMenuItem,
            this.informationTablesToolStripMenuItem,
            this.functionTablesToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.mnuAppVersion,
            this.helpToolStripMenuItem,
            this.chartToolStripMenuItem,
            this.stuffToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1420, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// stuffToolStripMenuItem
			// 
			this.stuffToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.massParamListToolStripMenuItem,
            this.configurationComparatorToolStripMenuItem,
            this.wizardToolStripMenuItem,
            this.motorComparatorToolStripMenuItem,
            this.convertConfigurationToolStripMenuItem,
            this.motorCalibrationToolStripMenuItem,
            this.sTLinkReprogrammingToolStripMenuItem,
            this.serialBLEToolStripMenuItem,
            this.serialTerminalToolStripMenuItem,
            this.wifiModuleToolToolStripMenuItem,
            this.watcherToolStripMenuItem,
            this.motorTestToolStripMenuItem,
            this.logWindowToolStripMenuItem});
			this.stuffToolStripMenuItem.Name = "stuffToolStripMenuItem";
			this.stuffToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.stuffToolStripMenuItem.Text = "Tools";
			// 
			// panelLMC
			// 
			this.panelLMC.Controls.Add(this.chkLMCAutomove);
			this.panelLMC.Controls.Add(this.panelLMCError);
			this.panelLMC.Controls.Add(this.btnLMCDirectDown);
			this.panelLMC.Controls.Add(this.btnLMCDirectUp);
			this.panelLMC.Controls.Add(this.lblCurrentLMCPosition);
			this.panelLMC.Controls.Add(this.panel5);
			this.panelLMC.Controls.Add(this.btnLMCStop);
			this.panelLMC.Controls.Add(this.lmcMoveToTarget);
			this.panelLMC.Controls.Add(this.lblLMCTargetPos);
			this.panelLMC.Controls.Add(this.tbLMCTargetPos);
			this.panelLMC.Controls.Add(this.btnLMCRefRun);
			this.panelLMC.Controls.Add(this.panel4);
			this.panelLMC.Controls.Add(this.label9);
			this.panelLMC.Controls.Add(this.lmcsysModePanel);
			this.panelLMC.Controls.Add(this.btnChannel4);
			this.panelLMC.Controls.Add(this.btnChannel3);
			this.panelLMC.Controls.Add(this.btnChannel2);
			this.panelLMC.Controls.Add(this.btnChannel1);
			this.panelLMC.Controls.Add(this.lblCurrentMotor);
			this.panelLMC.Controls.Add(this.label8);
			this.panelLMC.Controls.Add(this.pictureBox4);
			this.panelLMC.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLMC.Location = new System.Drawing.Point(339, 209);
			this.panelLMC.Name = "panelLMC";
			this.panelLMC.Size = new System.Drawing.Size(252, 790);
			this.panelLMC.TabIndex = 23;
			this.panelLMC.Visible = false;
			// 
			// chkLMCAutomove
			// 
			this.chkLMCAutomove.AutoSize = true;
			this.chkLMCAutomove.Location = new System.Drawing.Point(213, 537);
			this.chkLMCAutomove.Name = "chkLMCAutomove";
			this.chkLMCAutomove.Size = new System.Drawing.Size(33, 17);
			this.chkLMCAutomove.TabIndex = 36;
			this.chkLMCAutomove.Text = "A";
			this.chkLMCAutomove.UseVisualStyleBackColor = true;
			// 
			// panelLMCError
			// 
			this.panelLMCError.Controls.Add(this.btnACK);
			this.panelLMCError.Location = new System.Drawing.Point(133, 306);
			this.panelLMCError.Name = "panelLMCError";
			this.panelLMCError.Size = new System.Drawing.Size(111, 44);
			this.panelLMCError.TabIndex = 35;
			// 
			// btnACK
			// 
			this.btnACK.Image = global::ServiceApplication.Properties.Resources.cancel;
			this.btnACK.Location = new System.Drawing.Point(40, 12);
			this.btnACK.Name = "btnACK";
			this.btnACK.Size = new System.Drawing.Size(29, 23);
			this.btnACK.TabIndex = 34;
			this.btnACK.UseVisualStyleBackColor = true;
			this.btnACK.Click += new System.EventHandler(this.btnACK_Click);
			// 
			// btnLMCDirectDown
			// 
			this.btnLMCDirectDown.Image = global::ServiceApplication.Properties.Resources.arrow_down;
			this.btnLMCDirectDown.Location = new System.Drawing.Point(215, 444);
			this.btnLMCDirectDown.Name = "btnLMCDirectDown";
			this.btnLMCDirectDown.Size = new System.Drawing.Size(28, 23);
			this.btnLMCDirectDown.TabIndex = 33;
			this.btnLMCDirectDown.Tag = "6";
			this.btnLMCDirectDown.UseVisualStyleBackColor = true;
			this.btnLMCDirectDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLMCDirectUp_MouseDown);
			this.btnLMCDirectDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLMCDirectUp_MouseUp);
			// 
			// btnLMCDirectUp
			// 
			this.btnLMCDirectUp.Image = global::ServiceApplication.Properties.Resources.arrow_up;
			this.btnLMCDirectUp.Location = new System.Drawing.Point(215, 415);
			this.btnLMCDirectUp.Name = "btnLMCDirectUp";
			this.btnLMCDirectUp.Size = new System.Drawing.Size(28, 23);
			this.btnLMCDirectUp.TabIndex = 32;
			this.btnLMCDirectUp.Tag = "5";
			this.btnLMCDirectUp.UseVisualStyleBackColor = true;
			this.btnLMCDirectUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLMCDirectUp_MouseDown);
			this.btnLMCDirectUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLMCDirectUp_MouseUp);
			// 
			// lblCurrentLMCPosition
			// 
			this.lblCurrentLMCPosition.Font = new System.Drawing.Font("Segoe UI", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblCurrentLMCPosition.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.lblCurrentLMCPosition.Location = new System.Drawing.Point(6, 586);
			this.lblCurrentLMCPosition.Name = "lblCurrentLMCPosition";
			this.lblCurrentLMCPosition.Size = new System.Drawing.Size(238, 56);
			this.lblCurrentLMCPosition.TabIndex = 31;
			this.lblCurrentLMCPosition.Text = "0";
			this.lblCurrentLMCPosition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.rbLMCDown);
			this.panel5.Controls.Add(this.rbLMCUp);
			this.panel5.Controls.Add(this.label13);
			this.panel5.Location = new System.Drawing.Point(6, 306);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(121, 44);
			this.panel5.TabIndex = 30;
			// 
			// rbLMCDown
			// 
			this.rbLMCDown.AutoSize = true;
			this.rbLMCDown.Location = new System.Drawing.Point(49, 21);
			this.rbLMCDown.Name = "rbLMCDown";
			this.rbLMCDown.Size = new System.Drawing.Size(56, 17);
			this.rbLMCDown.TabIndex = 25;
			this.rbLMCDown.TabStop = true;
			this.rbLMCDown.Text = "Down";
			this.rbLMCDown.UseVisualStyleBackColor = true;
			this.rbLMCDown.Click += new System.EventHandler(this.rbLMCDown_Click);
			// 
			// rbLMCUp
			// 
			this.rbLMCUp.AutoSize = true;
			this.rbLMCUp.Location = new System.Drawing.Point(3, 21);
			this.rbLMCUp.Name = "rbLMCUp";
			this.rbLMCUp.Size = new System.Drawing.Size(40, 17);
			this.rbLMCUp.TabIndex = 24;
			this.rbLMCUp.TabStop = true;
			this.rbLMCUp.Text = "Up";
			this.rbLMCUp.UseVisualStyleBackColor = true;
			this.rbLMCUp.Click += new System.EventHandler(this.rbLMCUp_Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(3, 5);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(54, 13);
			this.label13.TabIndex = 23;
			this.label13.Text = "Direction";
			// 
			// btnLMCStop
			// 
			this.btnLMCStop.Location = new System.Drawing.Point(7, 725);
			this.btnLMCStop.Name = "btnLMCStop";
			this.btnLMCStop.Size = new System.Drawing.Size(238, 37);
			this.btnLMCStop.TabIndex = 29;
			this.btnLMCStop.Text = "Stop";
			this.btnLMCStop.UseVisualStyleBackColor = true;
			this.btnLMCStop.Click += new System.EventHandler(this.btnLMCStop_Click);
			// 
			// lmcMoveToTarget
			// 
			this.lmcMoveToTarget.Location = new System.Drawing.Point(7, 696);
			this.lmcMoveToTarget.Name = "lmcMoveToTarget";
			this.lmcMoveToTarget.Size = new System.Drawing.Size(238, 23);
			this.lmcMoveToTarget.TabIndex = 28;
			this.lmcMoveToTarget.Text = "Move to target";
			this.lmcMoveToTarget.UseVisualStyleBackColor = true;
			this.lmcMoveToTarget.Click += new System.EventHandler(this.lmcMoveToTarget_Click);
			// 
			// lblLMCTargetPos
			// 
			this.lblLMCTargetPos.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblLMCTargetPos.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.lblLMCTargetPos.Location = new System.Drawing.Point(155, 645);
			this.lblLMCTargetPos.Name = "lblLMCTargetPos";
			this.lblLMCTargetPos.Size = new System.Drawing.Size(88, 29);
			this.lblLMCTargetPos.TabIndex = 27;
			this.lblLMCTargetPos.Text = "0";
			this.lblLMCTargetPos.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbLMCTargetPos
			// 
			this.tbLMCTargetPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbLMCTargetPos.Location = new System.Drawing.Point(6, 645);
			this.tbLMCTargetPos.Maximum = 1000;
			this.tbLMCTargetPos.Name = "tbLMCTargetPos";
			this.tbLMCTargetPos.Size = new System.Drawing.Size(149, 45);
			this.tbLMCTargetPos.TabIndex = 26;
			this.tbLMCTargetPos.TickFrequency = 20;
			this.tbLMCTargetPos.Scroll += new System.EventHandler(this.tbLMCTargetPos_Scroll);
			// 
			// btnLMCRefRun
			// 
			this.btnLMCRefRun.Location = new System.Drawing.Point(6, 560);
			this.btnLMCRefRun.Name = "btnLMCRefRun";
			this.btnLMCRefRun.Size = new System.Drawing.Size(114, 23);
			this.btnLMCRefRun.TabIndex = 24;
			this.btnLMCRefRun.Text = "Reference run";
			this.btnLMCRefRun.UseVisualStyleBackColor = true;
			this.btnLMCRefRun.Click += new System.EventHandler(this.btnLMCRefRun_Click);
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panel4.Controls.Add(this.label14);
			this.panel4.Controls.Add(this.rbLMCNormalMode);
			this.panel4.Controls.Add(this.lblSpeedValue);
			this.panel4.Controls.Add(this.lblCurrentValue);
			this.panel4.Controls.Add(this.lblPWMValue);
			this.panel4.Controls.Add(this.rbLMCSpeedMode);
			this.panel4.Controls.Add(this.rbLMCCurrentMode);
			this.panel4.Controls.Add(this.rbLMCPWMMode);
			this.panel4.Controls.Add(this.label12);
			this.panel4.Controls.Add(this.tbLMCSpeed);
			this.panel4.Controls.Add(this.label10);
			this.panel4.Controls.Add(this.tbLMCCurrent);
			this.panel4.Controls.Add(this.label11);
			this.panel4.Controls.Add(this.tbLMCPWM);
			this.panel4.Location = new System.Drawing.Point(6, 356);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(203, 198);
			this.panel4.TabIndex = 23;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(11, 165);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(76, 13);
			this.label14.TabIndex = 34;
			this.label14.Text = "Normal mode";
			// 
			// rbLMCNormalMode
			// 
			this.rbLMCNormalMode.AutoSize = true;
			this.rbLMCNormalMode.Location = new System.Drawing.Point(182, 165);
			this.rbLMCNormalMode.Name = "rbLMCNormalMode";
			this.rbLMCNormalMode.Size = new System.Drawing.Size(14, 13);
			this.rbLMCNormalMode.TabIndex = 33;
			this.rbLMCNormalMode.TabStop = true;
			this.rbLMCNormalMode.UseVisualStyleBackColor = true;
			// 
			// lblSpeedValue
			// 
			this.lblSpeedValue.Location = new System.Drawing.Point(111, 109);
			this.lblSpeedValue.Name = "lblSpeedValue";
			this.lblSpeedValue.Size = new System.Drawing.Size(54, 13);
			this.lblSpeedValue.TabIndex = 32;
			this.lblSpeedValue.Text = "0";
			this.lblSpeedValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCurrentValue
			// 
			this.lblCurrentValue.Location = new System.Drawing.Point(111, 64);
			this.lblCurrentValue.Name = "lblCurrentValue";
			this.lblCurrentValue.Size = new System.Drawing.Size(54, 13);
			this.lblCurrentValue.TabIndex = 31;
			this.lblCurrentValue.Text = "0";
			this.lblCurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPWMValue
			// 
			this.lblPWMValue.Location = new System.Drawing.Point(111, 6);
			this.lblPWMValue.Name = "lblPWMValue";
			this.lblPWMValue.Size = new System.Drawing.Size(54, 13);
			this.lblPWMValue.TabIndex = 30;
			this.lblPWMValue.Text = "0";
			this.lblPWMValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rbLMCSpeedMode
			// 
			this.rbLMCSpeedMode.AutoSize = true;
			this.rbLMCSpeedMode.Location = new System.Drawing.Point(182, 126);
			this.rbLMCSpeedMode.Name = "rbLMCSpeedMode";
			this.rbLMCSpeedMode.Size = new System.Drawing.Size(14, 13);
			this.rbLMCSpeedMode.TabIndex = 29;
			this.rbLMCSpeedMode.TabStop = true;
			this.rbLMCSpeedMode.UseVisualStyleBackColor = true;
			// 
			// rbLMCCurrentMode
			// 
			this.rbLMCCurrentMode.AutoSize = true;
			this.rbLMCCurrentMode.Location = new System.Drawing.Point(182, 77);
			this.rbLMCCurrentMode.Name = "rbLMCCurrentMode";
			this.rbLMCCurrentMode.Size = new System.Drawing.Size(14, 13);
			this.rbLMCCurrentMode.TabIndex = 28;
			this.rbLMCCurrentMode.TabStop = true;
			this.rbLMCCurrentMode.UseVisualStyleBackColor = true;
			// 
			// rbLMCPWMMode
			// 
			this.rbLMCPWMMode.AutoSize = true;
			this.rbLMCPWMMode.Location = new System.Drawing.Point(182, 26);
			this.rbLMCPWMMode.Name = "rbLMCPWMMode";
			this.rbLMCPWMMode.Size = new System.Drawing.Size(14, 13);
			this.rbLMCPWMMode.TabIndex = 27;
			this.rbLMCPWMMode.TabStop = true;
			this.rbLMCPWMMode.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(5, 108);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(39, 13);
			this.label12.TabIndex = 26;
			this.label12.Text = "Speed";
			// 
			// tbLMCSpeed
			// 
			this.tbLMCSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbLMCSpeed.Location = new System.Drawing.Point(3, 124);
			this.tbLMCSpeed.Maximum = 1000;
			this.tbLMCSpeed.Name = "tbLMCSpeed";
			this.tbLMCSpeed.Size = new System.Drawing.Size(173, 45);
			this.tbLMCSpeed.TabIndex = 25;
			this.tbLMCSpeed.TickFrequency = 20;
			this.tbLMCSpeed.Scroll += new System.EventHandler(this.tbLMCSpeed_Scroll);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(4, 57);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(46, 13);
			this.label10.TabIndex = 24;
			this.label10.Text = "Current";
			// 
			// tbLMCCurrent
			// 
			this.tbLMCCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbLMCCurrent.Location = new System.Drawing.Point(2, 73);
			this.tbLMCCurrent.Maximum = 10000;
			this.tbLMCCurrent.Name = "tbLMCCurrent";
			this.tbLMCCurrent.Size = new System.Drawing.Size(173, 45);
			this.tbLMCCurrent.TabIndex = 23;
			this.tbLMCCurrent.TickFrequency = 400;
			this.tbLMCCurrent.Scroll += new System.EventHandler(this.tbLMCCurrent_Scroll);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(3, 3);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(34, 13);
			this.label11.TabIndex = 22;
			this.label11.Text = "PWM";
			// 
			// tbLMCPWM
			// 
			this.tbLMCPWM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbLMCPWM.Location = new System.Drawing.Point(3, 22);
			this.tbLMCPWM.Maximum = 750;
			this.tbLMCPWM.Name = "tbLMCPWM";
			this.tbLMCPWM.Size = new System.Drawing.Size(172, 45);
			this.tbLMCPWM.TabIndex = 21;
			this.tbLMCPWM.TickFrequency = 20;
			this.tbLMCPWM.Scroll += new System.EventHandler(this.tbLMCPWM_Scroll);
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 126);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(74, 13);
			this.label9.TabIndex = 20;
			this.label9.Text = "System mode";
			// 
			// lmcsysModePanel
			// 
			this.lmcsysModePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lmcsysModePanel.Enabled = false;
			this.lmcsysModePanel.Location = new System.Drawing.Point(6, 142);
			this.lmcsysModePanel.Name = "lmcsysModePanel";
			this.lmcsysModePanel.Size = new System.Drawing.Size(238, 158);
			this.lmcsysModePanel.TabIndex = 21;
			// 
			// btnChannel4
			// 
			this.btnChannel4.Location = new System.Drawing.Point(186, 97);
			this.btnChannel4.Name = "btnChannel4";
			this.btnChannel4.Size = new System.Drawing.Size(54, 23);
			this.btnChannel4.TabIndex = 19;
			this.btnChannel4.Tag = "4";
			this.btnChannel4.Text = "4";
			this.btnChannel4.UseVisualStyleBackColor = true;
			this.btnChannel4.Click += new System.EventHandler(this.btnChannel1_Click);
			// 
			// btnChannel3
			// 
			this.btnChannel3.Location = new System.Drawing.Point(126, 97);
			this.btnChannel3.Name = "btnChannel3";
			this.btnChannel3.Size = new System.Drawing.Size(54, 23);
			this.btnChannel3.TabIndex = 18;
			this.btnChannel3.Tag = "3";
			this.btnChannel3.Text = "3";
			this.btnChannel3.UseVisualStyleBackColor = true;
			this.btnChannel3.Click += new System.EventHandler(this.btnChannel1_Click);
			// 
			// btnChannel2
			// 
			this.btnChannel2.Location = new System.Drawing.Point(66, 97);
			this.btnChannel2.Name = "btnChannel2";
			this.btnChannel2.Size = new System.Drawing.Size(54, 23);
			this.btnChannel2.TabIndex = 17;
			this.btnChannel2.Tag = "2";
			this.btnChannel2.Text = "2";
			this.btnChannel2.UseVisualStyleBackColor = true;
			this.btnChannel2.Click += new System.EventHandler(this.btnChannel1_Click);
			// 
			// btnChannel1
			// 
			this.btnChannel1.Location = new System.Drawing.Point(6, 97);
			this.btnChannel1.Name = "btnChannel1";
			this.btnChannel1.Size = new System.Drawing.Size(54, 23);
			this.btnChannel1.TabIndex = 16;
			this.btnChannel1.Tag = "1";
			this.btnChannel1.Text = "1";
			this.btnChannel1.UseVisualStyleBackColor = true;
			this.btnChannel1.Click += new System.EventHandler(this.btnChannel1_Click);
			// 
			// lblCurrentMotor
			// 
			this.lblCurrentMotor.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCurrentMotor.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblCurrentMotor.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.lblCurrentMotor.Location = new System.Drawing.Point(0, 50);
			this.lblCurrentMotor.Name = "lblCurrentMotor";
			this.lblCurrentMotor.Size = new System.Drawing.Size(252, 46);
			this.lblCurrentMotor.TabIndex = 15;
			this.lblCurrentMotor.Text = "1";
			this.lblCurrentMotor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCurrentMotor.Click += new System.EventHandler(this.LblCurrentMotor_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.White;
			this.label8.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label8.Location = new System.Drawing.Point(61, 12);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(125, 25);
			this.label8.TabIndex = 14;
			this.label8.Text = "LMC Control";
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.White;
			this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox4.Location = new System.Drawing.Point(0, 0);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(252, 50);
			this.pictureBox4.TabIndex = 1;
			this.pictureBox4.TabStop = false;
			// 
			// appLogo
			// 
			this.appLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.appLogo.BackColor = System.Drawing.Color.White;
			this.appLogo.Image = global::ServiceApplication.Properties.Resources.LI2017_fin_4c;
			this.appLogo.InitialImage = global::ServiceApplication.Properties.Resources.LI2017_fin_4c;
			this.appLogo.Location = new System.Drawing.Point(1320, 24);
			this.appLogo.Name = "appLogo";
			this.appLogo.Size = new System.Drawing.Size(100, 42);
			this.appLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.appLogo.TabIndex = 25;
			this.appLogo.TabStop = false;
			this.appLogo.Click += new System.EventHandler(this.AppLogo_Click);
			// 
			// panelBattery
			// 
			this.panelBattery.Controls.Add(this.cbDisableCharge);
			this.panelBattery.Controls.Add(this.panel8);
			this.panelBattery.Controls.Add(this.btnBatteryResetError);
			this.panelBattery.Controls.Add(this.cbSelf3V3);
			this.panelBattery.Controls.Add(this.cbLTC3V3);
			this.panelBattery.Controls.Add(this.panel7);
			this.panelBattery.Controls.Add(this.panel6);
			this.panelBattery.Controls.Add(this.label17);
			this.panelBattery.Controls.Add(this.nudChargePWM);
			this.panelBattery.Controls.Add(this.chkChargeFet);
			this.panelBattery.Controls.Add(this.chkDischargeFet);
			this.panelBattery.Controls.Add(this.label16);
			this.panelBattery.Controls.Add(this.tbChargePWM);
			this.panelBattery.Controls.Add(this.label15);
			this.panelBattery.Controls.Add(this.pictureBox5);
			this.panelBattery.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelBattery.Location = new System.Drawing.Point(591, 209);
			this.panelBattery.Name = "panelBattery";
			this.panelBattery.Size = new System.Drawing.Size(211, 790);
			this.panelBattery.TabIndex = 27;
			this.panelBattery.Visible = false;
			// 
			// cbDisableCharge
			// 
			this.cbDisableCharge.AutoSize = true;
			this.cbDisableCharge.Location = new System.Drawing.Point(6, 102);
			this.cbDisableCharge.Name = "cbDisableCharge";
			this.cbDisableCharge.Size = new System.Drawing.Size(104, 17);
			this.cbDisableCharge.TabIndex = 53;
			this.cbDisableCharge.Tag = "SystemControl.DisableCharge";
			this.cbDisableCharge.Text = "Disable Charge";
			this.cbDisableCharge.UseVisualStyleBackColor = true;
			this.cbDisableCharge.CheckedChanged += new System.EventHandler(this.chkBatteryControl_CheckedChanged);
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.lblCell8);
			this.panel8.Controls.Add(this.lblCell7);
			this.panel8.Controls.Add(this.lblCell6);
			this.panel8.Controls.Add(this.lblCell5);
			this.panel8.Controls.Add(this.lblCell4);
			this.panel8.Controls.Add(this.lblCell3);
			this.panel8.Controls.Add(this.lblCell2);
			this.panel8.Controls.Add(this.lblCell1);
			this.panel8.Controls.Add(this.lblCell0);
			this.panel8.Location = new System.Drawing.Point(6, 427);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(202, 51);
			this.panel8.TabIndex = 52;
			// 
			// lblCell8
			// 
			this.lblCell8.Location = new System.Drawing.Point(111, 23);
			this.lblCell8.Name = "lblCell8";
			this.lblCell8.Size = new System.Drawing.Size(32, 18);
			this.lblCell8.TabIndex = 59;
			this.lblCell8.Text = "0";
			this.lblCell8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCell7
			// 
			this.lblCell7.Location = new System.Drawing.Point(75, 23);
			this.lblCell7.Name = "lblCell7";
			this.lblCell7.Size = new System.Drawing.Size(32, 18);
			this.lblCell7.TabIndex = 58;
			this.lblCell7.Text = "0";
			this.lblCell7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCell6
			// 
			this.lblCell6.Location = new System.Drawing.Point(39, 23);
			this.lblCell6.Name = "lblCell6";
			this.lblCell6.Size = new System.Drawing.Size(32, 18);
			this.lblCell6.TabIndex = 57;
			this.lblCell6.Text = "0";
			this.lblCell6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCell5
			// 
			this.lblCell5.Location = new System.Drawing.Point(3, 23);
			this.lblCell5.Name = "lblCell5";
			this.lblCell5.Size = new System.Drawing.Size(32, 18);
			this.lblCell5.TabIndex = 56;
			this.lblCell5.Text = "0";
			this.lblCell5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCell4
			// 
			this.lblCell4.Location = new System.Drawing.Point(147, 2);
			this.lblCell4.Name = "lblCell4";
			this.lblCell4.Size = new System.Drawing.Size(32, 18);
			this.lblCell4.TabIndex = 55;
			this.lblCell4.Text = "0";
			this.lblCell4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCell3
			// 
			this.lblCell3.Location = new System.Drawing.Point(111, 2);
			this.lblCell3.Name = "lblCell3";
			this.lblCell3.Size = new System.Drawing.Size(32, 18);
			this.lblCell3.TabIndex = 54;
			this.lblCell3.Text = "0";
			this.lblCell3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCell2
			// 
			this.lblCell2.Location = new System.Drawing.Point(75, 2);
			this.lblCell2.Name = "lblCell2";
			this.lblCell2.Size = new System.Drawing.Size(32, 18);
			this.lblCell2.TabIndex = 53;
			this.lblCell2.Text = "0";
			this.lblCell2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCell1
			// 
			this.lblCell1.Location = new System.Drawing.Point(39, 2);
			this.lblCell1.Name = "lblCell1";
			this.lblCell1.Size = new System.Drawing.Size(32, 18);
			this.lblCell1.TabIndex = 52;
			this.lblCell1.Text = "0";
			this.lblCell1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCell0
			// 
			this.lblCell0.Location = new System.Drawing.Point(3, 2);
			this.lblCell0.Name = "lblCell0";
			this.lblCell0.Size = new System.Drawing.Size(32, 18);
			this.lblCell0.TabIndex = 51;
			this.lblCell0.Text = "0";
			this.lblCell0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnBatteryResetError
			// 
			this.btnBatteryResetError.Location = new System.Drawing.Point(97, 318);
			this.btnBatteryResetError.Name = "btnBatteryResetError";
			this.btnBatteryResetError.Size = new System.Drawing.Size(75, 23);
			this.btnBatteryResetError.TabIndex = 50;
			this.btnBatteryResetError.Tag = "SystemControl.ResetErrors=1";
			this.btnBatteryResetError.Text = "Reset error";
			this.btnBatteryResetError.UseVisualStyleBackColor = true;
			this.btnBatteryResetError.Click += new System.EventHandler(this.btnBatteryCommandbutton_Click);
			// 
			// cbSelf3V3
			// 
			this.cbSelf3V3.AutoSize = true;
			this.cbSelf3V3.Location = new System.Drawing.Point(100, 79);
			this.cbSelf3V3.Name = "cbSelf3V3";
			this.cbSelf3V3.Size = new System.Drawing.Size(67, 17);
			this.cbSelf3V3.TabIndex = 49;
			this.cbSelf3V3.Tag = "SystemControl.Self3V3";
			this.cbSelf3V3.Text = "Self 3V3";
			this.cbSelf3V3.UseVisualStyleBackColor = true;
			this.cbSelf3V3.CheckedChanged += new System.EventHandler(this.chkBatteryControl_CheckedChanged);
			// 
			// cbLTC3V3
			// 
			this.cbLTC3V3.AutoSize = true;
			this.cbLTC3V3.Location = new System.Drawing.Point(100, 56);
			this.cbLTC3V3.Name = "cbLTC3V3";
			this.cbLTC3V3.Size = new System.Drawing.Size(64, 17);
			this.cbLTC3V3.TabIndex = 48;
			this.cbLTC3V3.Tag = "SystemControl.LTC3V3";
			this.cbLTC3V3.Text = "LTC 3V3";
			this.cbLTC3V3.UseVisualStyleBackColor = true;
			this.cbLTC3V3.CheckedChanged += new System.EventHandler(this.chkBatteryControl_CheckedChanged);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.rbBalanceMeasure);
			this.panel7.Controls.Add(this.rbBalanceCustom);
			this.panel7.Controls.Add(this.rbBalanceOn);
			this.panel7.Controls.Add(this.rbBalanceOff);
			this.panel7.Location = new System.Drawing.Point(97, 216);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(111, 96);
			this.panel7.TabIndex = 47;
			// 
			// rbBalanceMeasure
			// 
			this.rbBalanceMeasure.AutoSize = true;
			this.rbBalanceMeasure.Location = new System.Drawing.Point(3, 48);
			this.rbBalanceMeasure.Name = "rbBalanceMeasure";
			this.rbBalanceMeasure.Size = new System.Drawing.Size(69, 17);
			this.rbBalanceMeasure.TabIndex = 2;
			this.rbBalanceMeasure.TabStop = true;
			this.rbBalanceMeasure.Tag = "2";
			this.rbBalanceMeasure.Text = "Measure";
			this.rbBalanceMeasure.UseVisualStyleBackColor = true;
			this.rbBalanceMeasure.CheckedChanged += new System.EventHandler(this.rbBalanceState_CheckedChanged);
			// 
			// rbBalanceCustom
			// 
			this.rbBalanceCustom.AutoSize = true;
			this.rbBalanceCustom.Location = new System.Drawing.Point(3, 70);
			this.rbBalanceCustom.Name = "rbBalanceCustom";
			this.rbBalanceCustom.Size = new System.Drawing.Size(64, 17);
			this.rbBalanceCustom.TabIndex = 3;
			this.rbBalanceCustom.TabStop = true;
			this.rbBalanceCustom.Tag = "3";
			this.rbBalanceCustom.Text = "Custom";
			this.rbBalanceCustom.UseVisualStyleBackColor = true;
			this.rbBalanceCustom.CheckedChanged += new System.EventHandler(this.rbBalanceState_CheckedChanged);
			// 
			// rbBalanceOn
			// 
			this.rbBalanceOn.AutoSize = true;
			this.rbBalanceOn.Location = new System.Drawing.Point(3, 25);
			this.rbBalanceOn.Name = "rbBalanceOn";
			this.rbBalanceOn.Size = new System.Drawing.Size(41, 17);
			this.rbBalanceOn.TabIndex = 1;
			this.rbBalanceOn.TabStop = true;
			this.rbBalanceOn.Tag = "1";
			this.rbBalanceOn.Text = "On";
			this.rbBalanceOn.UseVisualStyleBackColor = true;
			this.rbBalanceOn.CheckedChanged += new System.EventHandler(this.rbBalanceState_CheckedChanged);
			// 
			// rbBalanceOff
			// 
			this.rbBalanceOff.AutoSize = true;
			this.rbBalanceOff.Location = new System.Drawing.Point(3, 2);
			this.rbBalanceOff.Name = "rbBalanceOff";
			this.rbBalanceOff.Size = new System.Drawing.Size(42, 17);
			this.rbBalanceOff.TabIndex = 0;
			this.rbBalanceOff.TabStop = true;
			this.rbBalanceOff.Tag = "0";
			this.rbBalanceOff.Text = "Off";
			this.rbBalanceOff.UseVisualStyleBackColor = true;
			this.rbBalanceOff.CheckedChanged += new System.EventHandler(this.rbBalanceState_CheckedChanged);
			// 
			// panel6
			// 
			this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panel6.Controls.Add(this.chkBattBalance8);
			this.panel6.Controls.Add(this.chkBattBalance7);
			this.panel6.Controls.Add(this.chkBattBalance6);
			this.panel6.Controls.Add(this.chkBattBalance5);
			this.panel6.Controls.Add(this.chkBattBalance4);
			this.panel6.Controls.Add(this.chkBattBalance3);
			this.panel6.Controls.Add(this.chkBattBalance2);
			this.panel6.Controls.Add(this.chkBattBalance1);
			this.panel6.Controls.Add(this.chkBattBalance0);
			this.panel6.Location = new System.Drawing.Point(6, 216);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(85, 205);
			this.panel6.TabIndex = 46;
			// 
			// chkBattBalance8
			// 
			this.chkBattBalance8.AutoSize = true;
			this.chkBattBalance8.Location = new System.Drawing.Point(3, 183);
			this.chkBattBalance8.Name = "chkBattBalance8";
			this.chkBattBalance8.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance8.TabIndex = 52;
			this.chkBattBalance8.Tag = "8";
			this.chkBattBalance8.Text = "Balance 8";
			this.chkBattBalance8.UseVisualStyleBackColor = true;
			this.chkBattBalance8.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// chkBattBalance7
			// 
			this.chkBattBalance7.AutoSize = true;
			this.chkBattBalance7.Location = new System.Drawing.Point(3, 160);
			this.chkBattBalance7.Name = "chkBattBalance7";
			this.chkBattBalance7.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance7.TabIndex = 51;
			this.chkBattBalance7.Tag = "7";
			this.chkBattBalance7.Text = "Balance 7";
			this.chkBattBalance7.UseVisualStyleBackColor = true;
			this.chkBattBalance7.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// chkBattBalance6
			// 
			this.chkBattBalance6.AutoSize = true;
			this.chkBattBalance6.Location = new System.Drawing.Point(3, 138);
			this.chkBattBalance6.Name = "chkBattBalance6";
			this.chkBattBalance6.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance6.TabIndex = 50;
			this.chkBattBalance6.Tag = "6";
			this.chkBattBalance6.Text = "Balance 6";
			this.chkBattBalance6.UseVisualStyleBackColor = true;
			this.chkBattBalance6.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// chkBattBalance5
			// 
			this.chkBattBalance5.AutoSize = true;
			this.chkBattBalance5.Location = new System.Drawing.Point(3, 115);
			this.chkBattBalance5.Name = "chkBattBalance5";
			this.chkBattBalance5.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance5.TabIndex = 49;
			this.chkBattBalance5.Tag = "5";
			this.chkBattBalance5.Text = "Balance 5";
			this.chkBattBalance5.UseVisualStyleBackColor = true;
			this.chkBattBalance5.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// chkBattBalance4
			// 
			this.chkBattBalance4.AutoSize = true;
			this.chkBattBalance4.Location = new System.Drawing.Point(3, 93);
			this.chkBattBalance4.Name = "chkBattBalance4";
			this.chkBattBalance4.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance4.TabIndex = 48;
			this.chkBattBalance4.Tag = "4";
			this.chkBattBalance4.Text = "Balance 4";
			this.chkBattBalance4.UseVisualStyleBackColor = true;
			this.chkBattBalance4.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// chkBattBalance3
			// 
			this.chkBattBalance3.AutoSize = true;
			this.chkBattBalance3.Location = new System.Drawing.Point(3, 70);
			this.chkBattBalance3.Name = "chkBattBalance3";
			this.chkBattBalance3.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance3.TabIndex = 47;
			this.chkBattBalance3.Tag = "3";
			this.chkBattBalance3.Text = "Balance 3";
			this.chkBattBalance3.UseVisualStyleBackColor = true;
			this.chkBattBalance3.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// chkBattBalance2
			// 
			this.chkBattBalance2.AutoSize = true;
			this.chkBattBalance2.Location = new System.Drawing.Point(3, 48);
			this.chkBattBalance2.Name = "chkBattBalance2";
			this.chkBattBalance2.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance2.TabIndex = 46;
			this.chkBattBalance2.Tag = "2";
			this.chkBattBalance2.Text = "Balance 2";
			this.chkBattBalance2.UseVisualStyleBackColor = true;
			this.chkBattBalance2.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// chkBattBalance1
			// 
			this.chkBattBalance1.AutoSize = true;
			this.chkBattBalance1.Location = new System.Drawing.Point(3, 25);
			this.chkBattBalance1.Name = "chkBattBalance1";
			this.chkBattBalance1.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance1.TabIndex = 45;
			this.chkBattBalance1.Tag = "1";
			this.chkBattBalance1.Text = "Balance 1";
			this.chkBattBalance1.UseVisualStyleBackColor = true;
			this.chkBattBalance1.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// chkBattBalance0
			// 
			this.chkBattBalance0.AutoSize = true;
			this.chkBattBalance0.Location = new System.Drawing.Point(3, 3);
			this.chkBattBalance0.Name = "chkBattBalance0";
			this.chkBattBalance0.Size = new System.Drawing.Size(74, 17);
			this.chkBattBalance0.TabIndex = 44;
			this.chkBattBalance0.Tag = "0";
			this.chkBattBalance0.Text = "Balance 0";
			this.chkBattBalance0.UseVisualStyleBackColor = true;
			this.chkBattBalance0.CheckedChanged += new System.EventHandler(this.chkBattBalance_CheckedChanged);
			// 
			// label17
			// 
			this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 195);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(63, 13);
			this.label17.TabIndex = 45;
			this.label17.Text = "Balanceing";
			// 
			// nudChargePWM
			// 
			this.nudChargePWM.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.nudChargePWM.Location = new System.Drawing.Point(137, 133);
			this.nudChargePWM.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.nudChargePWM.Name = "nudChargePWM";
			this.nudChargePWM.Size = new System.Drawing.Size(71, 18);
			this.nudChargePWM.TabIndex = 43;
			this.nudChargePWM.ValueChanged += new System.EventHandler(this.nudChargePWM_ValueChanged);
			// 
			// chkChargeFet
			// 
			this.chkChargeFet.AutoSize = true;
			this.chkChargeFet.Location = new System.Drawing.Point(6, 79);
			this.chkChargeFet.Name = "chkChargeFet";
			this.chkChargeFet.Size = new System.Drawing.Size(84, 17);
			this.chkChargeFet.TabIndex = 42;
			this.chkChargeFet.Tag = "SystemControl.ChargeFET";
			this.chkChargeFet.Text = "Charge FET";
			this.chkChargeFet.UseVisualStyleBackColor = true;
			this.chkChargeFet.CheckedChanged += new System.EventHandler(this.chkBatteryControl_CheckedChanged);
			// 
			// chkDischargeFet
			// 
			this.chkDischargeFet.AutoSize = true;
			this.chkDischargeFet.Location = new System.Drawing.Point(6, 56);
			this.chkDischargeFet.Name = "chkDischargeFet";
			this.chkDischargeFet.Size = new System.Drawing.Size(85, 17);
			this.chkDischargeFet.TabIndex = 41;
			this.chkDischargeFet.Tag = "SystemControl.DisChargeFET";
			this.chkDischargeFet.Text = "Output FET";
			this.chkDischargeFet.UseVisualStyleBackColor = true;
			this.chkDischargeFet.CheckedChanged += new System.EventHandler(this.chkBatteryControl_CheckedChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(3, 133);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(74, 13);
			this.label16.TabIndex = 40;
			this.label16.Text = "Charge PWM";
			// 
			// tbChargePWM
			// 
			this.tbChargePWM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbChargePWM.LargeChange = 10;
			this.tbChargePWM.Location = new System.Drawing.Point(3, 152);
			this.tbChargePWM.Maximum = 20;
			this.tbChargePWM.Name = "tbChargePWM";
			this.tbChargePWM.Size = new System.Drawing.Size(205, 45);
			this.tbChargePWM.SmallChange = 5;
			this.tbChargePWM.TabIndex = 39;
			this.tbChargePWM.TickFrequency = 5;
			this.tbChargePWM.Scroll += new System.EventHandler(this.tbChargePWM_Scroll);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.White;
			this.label15.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label15.Location = new System.Drawing.Point(30, 12);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(150, 25);
			this.label15.TabIndex = 37;
			this.label15.Text = "Battery Control";
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.White;
			this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox5.Location = new System.Drawing.Point(0, 0);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(211, 50);
			this.pictureBox5.TabIndex = 38;
			this.pictureBox5.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.BackgroundImage = global::ServiceApplication.Properties.Resources.LI2017_fin_4c;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(1420, 1023);
			this.Controls.Add(this.panelBattery);
			this.Controls.Add(this.appLogo);
			this.Controls.Add(this.panelLMC);
			this.Controls.Add(this.panelHub);
			this.Controls.Add(this.panelLTC);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tsHubDeviceAction);
			this.Controls.Add(this.tsLTCDeviceAction);
			this.Controls.Add(this.tsLTCMove);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(850, 600);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = global::ServiceApplication.MainForm.TITLE;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
			this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.MainForm_Scroll);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panelLTC.ResumeLayout(false);
			this.panelLTC.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLTCSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLTCCurrent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLTCPWM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCurrent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPWM)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tsLTCMove.ResumeLayout(false);
			this.tsLTCMove.PerformLayout();
			this.tsLTCDeviceAction.ResumeLayout(false);
			this.tsLTCDeviceAction.PerformLayout();
			this.panelHub.ResumeLayout(false);
			this.panelHub.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.tsHubDeviceAction.ResumeLayout(false);
			this.tsHubDeviceAction.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panelLMC.ResumeLayout(false);
			this.panelLMC.PerformLayout();
			this.panelLMCError.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbLMCTargetPos)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbLMCSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLMCCurrent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLMCPWM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.appLogo)).EndInit();
			this.panelBattery.ResumeLayout(false);
			this.panelBattery.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudChargePWM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbChargePWM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsOpenConfig;
		private System.Windows.Forms.ToolStripButton tsCloseConfig;
		private System.Windows.Forms.ToolStripButton tsSaveConfig;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripTextBox txtSlaveAddress;
		private System.Windows.Forms.ToolStripButton tsConnectLastport;
		private System.Windows.Forms.ToolStripButton tsCloseConnection;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsOpenForDL;
		private System.Windows.Forms.ToolStripButton tsUploadConfiguration;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsStartPoll;
		private System.Windows.Forms.ToolStripButton tsBackup;
		private System.Windows.Forms.ToolStripButton tsMetadata;
		private System.Windows.Forms.ToolStripButton tsStartPollConfig;
		private System.Windows.Forms.ToolStripButton tsRefeshAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripButton tsSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tsLongTermTest;
		private System.Windows.Forms.ToolStripButton tsWizard;
		private System.Windows.Forms.ToolStripButton tsMassList;
		private System.Windows.Forms.ToolStripButton tsTransparentMode;
		private System.Windows.Forms.ToolStripButton tsDirectPWMControlLeft;
		private System.Windows.Forms.ToolStripButton tsDirectPWMControlUp;
		private System.Windows.Forms.ToolStripButton tsDirectPWMControlDown;
		private System.Windows.Forms.ToolStripButton tsDirectPWMControlRight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tsDirectCurrentControlLeft;
		private System.Windows.Forms.ToolStripButton tsDirectCurrentControlUp;
		private System.Windows.Forms.ToolStripButton tsDirectCurrentControlDown;
		private System.Windows.Forms.ToolStripButton tsDirectCurrentControlRight;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblConnectionTitle;
		private System.Windows.Forms.ToolStripStatusLabel lblConnection;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private System.Windows.Forms.ToolStripStatusLabel lblLogicState;
		private System.Windows.Forms.ToolStripStatusLabel lblErrorType;
		private System.Windows.Forms.ToolStripStatusLabel tsDeviceInfo;
		private System.Windows.Forms.ToolStripStatusLabel lblQueue;
		private System.Windows.Forms.ToolStripStatusLabel tsLastSave;
		private System.Windows.Forms.ToolStripStatusLabel tsUpdateInfo;
		private System.Windows.Forms.ToolStripProgressBar tspbUpload;
		private System.Windows.Forms.Panel panelLTC;
		private System.Windows.Forms.Label lblLTCPower;
		private System.Windows.Forms.Label lblSpeed;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.NumericUpDown nudLTCSpeed;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TrackBar tbSpeed;
		private System.Windows.Forms.NumericUpDown nudLTCCurrent;
		private System.Windows.Forms.NumericUpDown nudLTCPWM;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TrackBar tbCurrent;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TrackBar tbPWM;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox chkAutomove;
		private System.Windows.Forms.Button btnFav4;
		private System.Windows.Forms.Button btnFav3;
		private System.Windows.Forms.Button btnFav2;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnFav1;
		private System.Windows.Forms.Panel phTestPanel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel sysModePanel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolStrip tsLTCMove;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripButton tsDirectSpeedUp;
		private System.Windows.Forms.ToolStripButton tsDirectSpeedDown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
		private System.Windows.Forms.ToolStripButton tsResetDeviceAddress;
		private System.Windows.Forms.ToolStrip tsLTCDeviceAction;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton tsSWDefaults;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton btnSaveFactory;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton btnLoadFactory;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripButton btnSaveUserSettings;
		private System.Windows.Forms.ToolStripSeparator tsseparatorUser0;
		private System.Windows.Forms.ToolStripButton btnLoadUserSettings;
		private System.Windows.Forms.ToolStripSeparator tsseparatorUser1;
		private System.Windows.Forms.ToolStripButton chkTogglePS;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripButton toolStripButton7;
		private System.Windows.Forms.ToolStripButton tsbResetVirtualEE;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripDropDownButton tsMisc;
		private System.Windows.Forms.ToolStripMenuItem backupUserSettingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backupUserSettingsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem pathDetectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hubModeToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton tsRestoreSelfdescriptor;
		private System.Windows.Forms.ToolStripButton tsWriteEnable;
		private System.Windows.Forms.ToolStripButton tsApplySpecification;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.Panel panelHub;
		private System.Windows.Forms.Button btnTunP5;
		private System.Windows.Forms.Button btnTunP4;
		private System.Windows.Forms.Button btnTunP3;
		private System.Windows.Forms.Button btnTunP2;
		private System.Windows.Forms.Button btnTunP1;
		private System.Windows.Forms.Button btnTunP0;
		private System.Windows.Forms.Button btnHubClear;
		private System.Windows.Forms.Button btnHubReference;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label lblHubPosition;
		private System.Windows.Forms.Button btnHubUp;
		private System.Windows.Forms.Button btnHubDown;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panelHubConfigIndex;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ToolStrip tsHubDeviceAction;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tsSetLTCMode;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
		private System.Windows.Forms.ToolStripButton tsHubSaveConfig;
		private System.Windows.Forms.ToolStripButton tsHubLoadConfig;
		private System.Windows.Forms.ToolStripButton tsHubClearConfig;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton tsHubSaveStorage;
		private System.Windows.Forms.ToolStripButton tsHubLoadStorage;
		private System.Windows.Forms.ToolStripButton tsHubCleanStorage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripButton tsHubWriteEnable;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripButton toolStripButton9;
		private System.Windows.Forms.ToolStripButton tsHubCleanAllStorage;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
		private System.Windows.Forms.ToolStripButton tsHubLTTest;
		private System.Windows.Forms.ToolStripButton tsResetAll;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newInstanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openConfigurationDirectoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem appSettingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deviceRegisterDocumentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveMinimalConfigToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem assiciateToLTCFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deassocciateLTCFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem motorComparatorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem watcherToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem motorTestToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem logWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem configurationComparatorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wizardToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem massParamListToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem motorCalibrationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sTLinkReprogrammingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem serialBLEToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem serialTerminalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wifiModuleToolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem convertConfigurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem informationTablesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem functionTablesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem chartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadFromFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		private System.Windows.Forms.ToolStripMenuItem openChartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openAlllChartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveChartPositionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearChartPositionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripMenuItem pollSetupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dataDumpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuAppVersion;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem stuffToolStripMenuItem;
		private System.Windows.Forms.Panel panelLMC;
		private System.Windows.Forms.CheckBox chkLMCAutomove;
		private System.Windows.Forms.Panel panelLMCError;
		private System.Windows.Forms.Button btnACK;
		private System.Windows.Forms.Button btnLMCDirectDown;
		private System.Windows.Forms.Button btnLMCDirectUp;
		private System.Windows.Forms.Label lblCurrentLMCPosition;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton rbLMCDown;
		private System.Windows.Forms.RadioButton rbLMCUp;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnLMCStop;
		private System.Windows.Forms.Button lmcMoveToTarget;
		private System.Windows.Forms.Label lblLMCTargetPos;
		private System.Windows.Forms.TrackBar tbLMCTargetPos;
		private System.Windows.Forms.Button btnLMCRefRun;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.RadioButton rbLMCNormalMode;
		private System.Windows.Forms.Label lblSpeedValue;
		private System.Windows.Forms.Label lblCurrentValue;
		private System.Windows.Forms.Label lblPWMValue;
		private System.Windows.Forms.RadioButton rbLMCSpeedMode;
		private System.Windows.Forms.RadioButton rbLMCCurrentMode;
		private System.Windows.Forms.RadioButton rbLMCPWMMode;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TrackBar tbLMCSpeed;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TrackBar tbLMCCurrent;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TrackBar tbLMCPWM;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel lmcsysModePanel;
		private System.Windows.Forms.Button btnChannel4;
		private System.Windows.Forms.Button btnChannel3;
		private System.Windows.Forms.Button btnChannel2;
		private System.Windows.Forms.Button btnChannel1;
		private System.Windows.Forms.Label lblCurrentMotor;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox appLogo;
		private System.Windows.Forms.Panel panelBattery;
		private System.Windows.Forms.CheckBox cbDisableCharge;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label lblCell8;
		private System.Windows.Forms.Label lblCell7;
		private System.Windows.Forms.Label lblCell6;
		private System.Windows.Forms.Label lblCell5;
		private System.Windows.Forms.Label lblCell4;
		private System.Windows.Forms.Label lblCell3;
		private System.Windows.Forms.Label lblCell2;
		private System.Windows.Forms.Label lblCell1;
		private System.Windows.Forms.Label lblCell0;
		private System.Windows.Forms.Button btnBatteryResetError;
		private System.Windows.Forms.CheckBox cbSelf3V3;
		private System.Windows.Forms.CheckBox cbLTC3V3;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.RadioButton rbBalanceMeasure;
		private System.Windows.Forms.RadioButton rbBalanceCustom;
		private System.Windows.Forms.RadioButton rbBalanceOn;
		private System.Windows.Forms.RadioButton rbBalanceOff;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.CheckBox chkBattBalance8;
		private System.Windows.Forms.CheckBox chkBattBalance7;
		private System.Windows.Forms.CheckBox chkBattBalance6;
		private System.Windows.Forms.CheckBox chkBattBalance5;
		private System.Windows.Forms.CheckBox chkBattBalance4;
		private System.Windows.Forms.CheckBox chkBattBalance3;
		private System.Windows.Forms.CheckBox chkBattBalance2;
		private System.Windows.Forms.CheckBox chkBattBalance1;
		private System.Windows.Forms.CheckBox chkBattBalance0;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.NumericUpDown nudChargePWM;
		private System.Windows.Forms.CheckBox chkChargeFet;
		private System.Windows.Forms.CheckBox chkDischargeFet;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TrackBar tbChargePWM;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.PictureBox pictureBox5;
	}
}
