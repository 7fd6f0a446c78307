/*
 * Sets up and runs a multi-step setup wizard for a device whose settings live in named registers.
 * On load it creates numeric field controls from the registers' wizard metadata, binds the tuning
 * sliders, builds access checkboxes from a page bitmask and moves to the first step of WizardMap.
 * Setting CurrentStep selects the matching tab and prepares that page's buttons and state. Device
 * callbacks are gated by _WaitReadAll and _WaitCollisionData and send their UI work through
 * BeginInvoke. CalculateDirections turns the reported travel direction into drive and sense
 * inversion registers, starting from cached values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace RemoteHandler
{
    public partial class WizardForm : Form
    {
        #region -= declareations =-

        /// <summary>
        /// The step the wizard shows; only the CurrentStep property should assign it, because that
        /// property also switches tabs and buttons.
        /// </summary>
        private WizardSteps           _CurrentStep                     = WizardSteps.Start;

        /// <summary>
        /// Steps listed on the admin access page, one checkbox each. DistanceSetup and
        /// ReferenceMode are skipped when the checkboxes are built and follow the Directions box
        /// instead.
        /// </summary>
        private readonly List<WizardSteps> WizardAdmin = new List<WizardSteps>
        {
            WizardSteps.Basic,
            WizardSteps.Directions,
            WizardSteps.DistanceSetup,
            WizardSteps.ReferenceMode,

            WizardSteps.TableSpecificSettings,
            WizardSteps.GenericSettings,
            WizardSteps.UserSettings,
            WizardSteps.I2tSettings,
            WizardSteps.CollisionSettings,
            WizardSteps.ErrorSettings,
            WizardSteps.SafetySettings,
            WizardSteps.AdjustmentsSettings,
             WizardSteps.WifiSettings,
            WizardSteps.AdminPage
        };

        /// <summary>
        /// WizardMap is empty here, yet WizardForm_Load reads WizardMap[0]. It must therefore hold
        /// at least one step before that line runs.
        /// </summary>
        private List<WizardSteps> WizardMap      = new List<WizardSteps>();
        /// <summary>
        /// The full step sequence, including Start.
        /// </summary>
        private List<WizardSteps> WizardMapOrder = new List<WizardSteps>
        {
            WizardSteps.Start,
            WizardSteps.Basic,
            WizardSteps.Directions,
            WizardSteps.DistanceSetup,
            WizardSteps.ReferenceMode,
            WizardSteps.TableSpecificSettings,
            WizardSteps.GenericSettings,
            WizardSteps.UserSettings,
            WizardSteps.I2tSettings,
            WizardSteps.CollisionSettings,
            WizardSteps.ErrorSettings,
            WizardSteps.SafetySettings,
            WizardSteps.AdjustmentsSettings,
            WizardSteps.WifiSettings,
            WizardSteps.AdminPage
        };

        private int                  _ClickCounter        = 0;
        private bool                 _ApplyChanges        = false;
        /// <summary>
        /// Cleared while a move is masked. The one-shot _MaskTimer sets it back to true after 2000
        /// ms.
        /// </summary>
        private bool                 _EnableMoveALittlebit = true;
        /// <summary>
        /// Motor position taken before a test move. CalculateDirections compares each motor's
        /// ActualPosition against it to decide whether to flip sense.
        /// </summary>
        private UInt16               _StartPosition        = 0;

        /// <summary>
        /// The button used for the test move. CalculateDirections compares it with the direction
        /// the technician reports.
        /// </summary>
        private Device.Buttons      _OurDirection        = Device.Buttons.Down;
        private bool                _MoveDirectionFlag   = true;
        private bool                _FireEvent           = true;
        private bool                _Moving              = false;
        /// <summary>
        /// Armed by the Stop button on simpleUpDown5. It lets exactly one following message at
        /// address 15000 feed the level viewer, then clears itself.
        /// </summary>
        private bool                _WaitCollisionData   = false;
        /// <summary>
        /// Set after a full refresh is requested. The next parsed message starting at 26200 clears
        /// it and refreshes the controls.
        /// </summary>
        private bool                _WaitReadAll         = false;
        /// <summary>
        /// True only while the CurrentStep setter selects a tab, so selection changes made there
        /// can be told apart.
        /// </summary>
        private bool                _OwnSelect           = false;

        #endregion

        /// <summary>
        /// Bitmask of enabled pages, with one WizardSteps value per bit. AdminCheckbox adds or
        /// subtracts values and writes the result to the device.
        /// </summary>
        private int          _PageVisibility = 0;

        private int          _CurrentTabConfiguration = 0;
        private string       _InitialDirectory = "";

        private SearchForm _Searchform = null;

        private System.ComponentModel.IContainer components = null;

        public WizardForm()
        {
            InitializeComponent();
        }

        private WizardSteps CurrentStep
        {
            get { return _CurrentStep; }
            set
            {
                _CurrentStep = value;

                // Finds the tab whose Tag names the new step. Tabs with no Tag are skipped.
                // Enum.Parse throws if a Tag's text isn't a WizardSteps name.
                for (int i = 0; i < mainTab.TabPages.Count; i++)
                {
                    if (mainTab.TabPages[i].Tag == null)
                        continue;

                    WizardSteps step = (WizardSteps)Enum.Parse(typeof(WizardSteps), mainTab.TabPages[i].Tag.ToString());

                    if (step == _CurrentStep)
                    {
                        _OwnSelect = true;
                        mainTab.SelectedTab = mainTab.TabPages[i];
                        _OwnSelect = false;
                        break;
                    }
                }

                // Resets the navigation buttons to their defaults before the switch, so each case
                // only overrides what differs for its page.
                btnNext.Enabled   = true;
                btnNext.Visible   = true;
                btnFinish.Visible = false;
                btnPrev.Visible   = true;

                switch (_CurrentStep)
                {
                    case WizardSteps.Start:
                        btnNext.Visible   = true;
                        btnFinish.Visible = false;
                        btnPrev.Visible   = false;
                        break;
                    case WizardSteps.Basic:
                        btnPrev.Visible = true;
                        UpdateControls();
                        // For a new start, the middle switch defaults to half the maximum travel.
                        // For example, a Value of 601 gives 300.5, which the int cast truncates to
                        // 300.
                        if (rbStartNew.Checked)
                            nudMiddleSwitchPosition.Value = (int)(nudMaxTravel.Value / 2);
                        nudMiddleSwitchPosition.Tag = "0";
                        break;
                    case WizardSteps.Directions:
                        _Moving = false;
                        UpdateControls();
                        // Both direction answers are cleared and the group is hidden, so each
                        // visit to this page needs a fresh answer. Next stays disabled unless
                        // rbOptimize is checked.
                        rbDirectionDown.Checked = false;
                        rbDirectionUp.Checked   = false;
                        grpDirections.Visible   = false;
                        btnNext.Enabled = rbOptimize.Checked;
                        UpdateDirectionCache();
                        _MoveDirectionFlag = true;
                        break;
                    case WizardSteps.DistanceSetup:
                        nudEndHeight.Enabled = false;
                        UpdateControls();
                        _Moving = false;
                        break;
                    case WizardSteps.ReferenceMode:
                        lblRefmodeInfo.Visible = false;
                        break;
                    case WizardSteps.CollisionSettings:
                        UpdateControls();
                        // Resets the displayed collision and gyro readings and the level viewer's
                        // data on each entry to this page.
                        lblOCM1.Text  = "0";
                        lblOCM2.Text  = "0";
                        lblOCM3.Text  = "0";
                        lblOCM4.Text  = "0";
                        lblGyroX.Text = "0";
                        lblGyroY.Text = "0";
                        lblGyroZ.Text = "0";
                        _LevelForm.ClearData();
                        break;
                    case WizardSteps.TableSpecificSettings:
                    case WizardSteps.GenericSettings:
                    case WizardSteps.UserSettings:
                    case WizardSteps.I2tSettings:
                    case WizardSteps.ErrorSettings:
                    case WizardSteps.WifiSettings:
                    case WizardSteps.AdminPage:
                    case WizardSteps.SafetySettings:
                        UpdateControls();
                        break;
                    case WizardSteps.AdjustmentsSettings:
                        // Re-reads every tuning slider from its register on each entry. Value and
                        // OriginalValue are set alike, so the slider starts with no pending
                        // change.
                        foreach (SliderControl s in _PIDs)
                        {
                            LTCDevice.Register register = _Device[s.FieldKey];
                            s.OriginalValue = register.Value;
                            s.Value         = register.Value;
                        }
                        break;
                    case WizardSteps.Finish:
                        // Only the final step swaps Next for Finish.
                        btnNext.Visible   = false;
                        btnFinish.Visible = true;
                        break;
                }
            }
        }

        public CommunicationHandler Comm { get; set; }

        public Device WizardDevice
        {
            get { return _Device; }
            // Subscribes to register changes and, when a channel exists, to communication state
            // changes. A null device subscribes nothing.
            set
            {
                _Device = value;

                if (_Device != null)
                {
                    _Device.RegisterChanged += new EventHandler<LTCDevice.Register.RegisterChangedEventArgs>(_Device_RegisterChanged);

                    if (_Device.Channel != null)
                        _Device.Channel.CommunicationStateChange += new ModBus.CommunicationStateDelegate(Channel_CommunicationStateChange);
                }
            }
        }

        private void Channel_CommunicationStateChange(bool error)
        {
            // BeginInvoke runs the label change on the thread that owns the form, so this handler
            // can be raised from any thread.
            BeginInvoke(new Action(() =>
            {
                lblComError.Visible = error;
            }));

            // When communication recovers, every register is re-read. _WaitReadAll then lets
            // LTCDevice_MessageParsedEvent refresh the controls once data arrives.
            if (!error)
            {
                _Device.Channel.RefreshAll();
                _WaitReadAll = true;
            }
        }

        public string InitialDirectory
        {
            get { return _InitialDirectory; }
            set { _InitialDirectory = value; }
        }

        public ushort LimitSwitch
        {
            get
            {
                // Maps the radio choice to 0 (none), 1 (limit switch) or 2 (current switch). A
                // checked middle switch, or no choice at all, also reads as 0, and MiddleSwitch
                // reports the middle switch separately.
                if (rbNoLimitSwitch.Checked)
                    return 0;
                else if (rbLimitSwitch.Checked)
                    return 1;
                else if (rbCurrSwitch.Checked)
                    return 2;
                else
                    return 0;
            }
            set
            {
                // Each case clears rbMiddleSwitch. Values other than 0, 1 or 2 leave all radios
                // unchanged.
                switch (value)
                {
                    case 0:
                        rbNoLimitSwitch.Checked = true;
                        rbLimitSwitch.Checked   = false;
                        rbMiddleSwitch.Checked  = false;
                        rbCurrSwitch.Checked    = false;
                        break;
                    case 1:
                        rbNoLimitSwitch.Checked = false;
                        rbLimitSwitch.Checked   = true;
                        rbMiddleSwitch.Checked  = false;
                        rbCurrSwitch.Checked    = false;
                        break;
                    case 2:
                        rbNoLimitSwitch.Checked = false;
                        rbLimitSwitch.Checked   = false;
                        rbMiddleSwitch.Checked  = false;
                        rbCurrSwitch.Checked    = true;
                        break;
                }
            }
        }

        public ushort MiddleSwitch
        {
            get
            {
                if (rbMiddleSwitch.Checked)
                    return 1;
                else
                    return 0;
            }
            set
            {
                // Only 1 has an effect. When restoring both values, set LimitSwitch first and then
                // MiddleSwitch, or a later LimitSwitch assignment clears the middle switch again.
                if (value != 1)
                    return;

                rbNoLimitSwitch.Checked = false;
                rbLimitSwitch.Checked   = false;
                rbCurrSwitch.Checked    = false;
                rbMiddleSwitch.Checked  = true;
            }
        }

        private void WizardForm_Load(object sender, EventArgs e)
        {
            OEMInfoHandler.Init("oeminfo.xml");

            if (OEMInfoHandler.HasOEMInfo)
            {
                // With OEM info present, the window title, OEM label and logo show that info's
                // title and image.
                this.Title              = this.lblTitle.Text + " - " + OEMInfoHandler.Info.Title;
                this.lblOEMTitle.Text   = OEMInfoHandler.Info.Title;
                this.lblOEMTitle.Visible = true;
                this.appLogo.Image       = OEMInfoHandler.Info.LogoImage;                
            }

            // One-shot mask timer. _MaskTimer_Tick stops it and re-enables _EnableMoveALittlebit
            // 2000 ms after it starts.
            _MaskTimer            = new Timer();
            _MaskTimer.Interval = 2000;
            _MaskTimer.Tick      += new EventHandler(_MaskTimer_Tick);

            // Snapshot of the six user position registers as they are when the form loads.
            _Device.RuntimeDataStore = new Dictionary<string, ushort>() 
            {
                { "UserSettings.UserLowLimitPosition",  _Device["UserSettings.UserLowLimitPosition"].Value },
                { "UserSettings.UserHighLimitPosition", _Device["UserSettings.UserHighLimitPosition"].Value },
                { "UserSettings.UserPosition0",         _Device["UserSettings.UserPosition0"].Value },
                { "UserSettings.UserPosition1",         _Device["UserSettings.UserPosition1"].Value },
                { "UserSettings.UserPosition2",         _Device["UserSettings.UserPosition2"].Value },
                { "UserSettings.UserPosition3",         _Device["UserSettings.UserPosition3"].Value }
            };

            _Tabpages = new List<TabPage>();

            _Tabpages.Add(this.tabStart);
            _Tabpages.Add(this.tabPage1);
            _Tabpages.Add(this.tabPage2);
            _Tabpages.Add(this.tabPage3);
            _Tabpages.Add(this.tabPage4);
            _Tabpages.Add(this.tabPage5);
            _Tabpages.Add(this.tabPage9);
            _Tabpages.Add(this.tabPage10);

            _Tabpages.Add(this.advtabPage1);
            _Tabpages.Add(this.advtabPage3);
            _Tabpages.Add(this.advtabPage5);
            _Tabpages.Add(this.tabSafety);
            _Tabpages.Add(this.advtabPage6);

            _Tabpages.Add(this.tabWifi);
            _Tabpages.Add(this.tabAdmin);


            Dictionary<string, int> tabFieldTop = new Dictionary<string, int>();
            _TablefieldsControl = new List<NumericUpDownField>();

            // Only registers with a non-empty WizardTab get a field control, created in
            // WizardItemOrder so their stacking order follows it.
            _Tablefields = (from r in _Device.LTCDevice.Registers where r.WizardTab != "" orderby r.WizardItemOrder select r).ToList();

            int TablefieldstandardHeight = 23;

            foreach (LTCDevice.Register field in _Tablefields)
            {
                NumericUpDownField fieldControl = new NumericUpDownField();

                fieldControl.Options = field.Options;
                fieldControl.Ratio   = field.Ratio;                
                fieldControl.Label   = field.Title;
                fieldControl.Minimum = field.MinValue;
                fieldControl.Maximum = field.MaxValue;
                fieldControl.Unit    = field.Unit;
                fieldControl.Width   = this.tablespecificationPanel.Width;
                fieldControl.Anchor  = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                fieldControl.FieldKey    = field.FullName;
                fieldControl.Value       = field.Value;

                // Edits in every field go through Field_ValueChanged.
                fieldControl. ValueChanged+= new EventHandler(Field_ValueChanged);

                // Stacks fields per tab in steps of 23 pixels. The first field on a tab gets Y 0,
                // and the third field on "Generic" lands at Y 46.
                if (tabFieldTop.ContainsKey(field.WizardTab))
                {
                    tabFieldTop[field.WizardTab] += TablefieldstandardHeight;
                }
                else
                {
                    tabFieldTop.Add(field.WizardTab, 0);
                }

                fieldControl.Location = new System.Drawing.Point()
                {
                    X = 0,
                    Y = tabFieldTop[field.WizardTab]
                };

                // A field whose WizardTab matches none of these cases is still created and added
                // to _TablefieldsControl, but it is placed on no panel.
                switch (field.WizardTab)
                {
                    case "Safety":
                        this.panelSafety.Controls.Add(fieldControl);
                        // The "not supported" label on the safety page stays visible only when no
                        // register targets the Safety tab.
                        this.lblSafetyNotSupported.Visible = false;
                        break;
                    case "TakeReference":
                        this.referenceModepanel.Controls.Add(fieldControl);
                        break;

                    case "TableSpecification":
                        this.tablespecificationPanel.Controls.Add(fieldControl);
                        break;
                    case "Generic":
                        this.genericSettingsPanel.Controls.Add(fieldControl);
                        break;
                    case "I2t":
                        this.i2tSettingPanel.Controls.Add(fieldControl);
                        break;
                    case "Collision":
                        this.collisionSettingPanel.Controls.Add(fieldControl);
                        break;
                    case "User":
                        // On firmware below 10290, ButtonMode is limited to a maximum of 1 and its
                        // option list is cleared.
                        if( (this._Device.FirmwareVersion <10290  ) && (field.FullName=="UserSettings.ButtonMode")  )
                        {
                            fieldControl.Maximum = 1;
                            fieldControl.Options = "";
                        }
                        this.userSettingPanel.Controls.Add(fieldControl);
                        break;
                    case "Error":
                        this.errorSettingPanel.Controls.Add(fieldControl);
                        break;
                }
                
                // From parameter set 11 on, the top and bottom mechanical margins may go negative,
                // down to minus CloseTargetDistance. A distance of 50 gives a minimum of -50.
                if (_Device.ParameterSetID >= 11)
                {
                    if ((fieldControl.FieldKey == "TableSpecification.MechanicalMarginTop") || (fieldControl.FieldKey == "TableSpecification.MechanicalMarginBottom"))
                    {
                        fieldControl.Minimum = -_Device["TableSpecification.CloseTargetDistance"].Value;
                    }
                }

                _TablefieldsControl.Add(fieldControl);
            }

            // Each tuning slider is bound to its register through FieldKey. The register's limits
            // set the slider's range, and its current value sets both Value and OriginalValue.
            _PIDs = new List<SliderControl>();

            _PIDs.Add(slcurrentP);
            _PIDs.Add(slcurrentI);
            _PIDs.Add(slcurrentD);
            _PIDs.Add(slcurrentPreScaler);
            _PIDs.Add(slspeedP);
            _PIDs.Add(slspeedI);
            _PIDs.Add(slspeedD);
            _PIDs.Add(slspeedPreScaler);
            _PIDs.Add(slpositionP);
            _PIDs.Add(slpositionI);
            _PIDs.Add(slpositionD);
            _PIDs.Add(slpositionPreScaler);
            _PIDs.Add(slSpeedRange);
            _PIDs.Add(slPositionRange);

            foreach (SliderControl s in _PIDs)
            {

                LTCDevice.Register register = _Device[s.FieldKey];

                s.Minimum = register.MinValue;
                s.Maximum = register.MaxValue;
                s.Value   = register.Value;
                s.OriginalValue = register.Value;
                s.ValueChanged +=  new EventHandler(Control_ValueChanged);
            }

            UpdateControls();
            
            this.panel2.Location = new Point(0,0);

            simpleUpDown5.ButtonEvent += new SimpleUpDown.ButtonEventDelegate(SimpleUpDown5_ButtonEvent);

            _LevelForm = new LevelViewer();
            _LevelForm.SetEvent += new LevelViewer.SetEventDelegate(_LevelForm_SetEvent);

            _Device.LTCDevice.MessageParsedEvent += new LTCDevice.MessageParsedEventDelegate(LTCDevice_MessageParsedEvent);

            // A license with a non-zero WizardTabs value decides which pages are accessible.
            // Otherwise the mask comes from WizardAccess, or from ModbusPass3 on parameter sets
            // below 11.
            if ((this.License != null) && (this.License.WizardTabs != 0))
            {
                this.CurrentTabConfiguration = (ushort)this.License.WizardTabs;
            }
            else
            {
                if (_Device.ParameterSetID >= 11)
                {
                    CurrentTabConfiguration = _Device["GenericSettings.WizardAccess"].Value;
                }
                else
                {
                    CurrentTabConfiguration = _Device["GenericSettings.ModbusPass3"].Value;
                }
            }

            // Twelve checkboxes are built, 23 pixels apart from Y 10, so the last one sits at Y
            // 263.
            int checkboxTop = 10;
            
            foreach (WizardSteps s in this.WizardAdmin)
            {
                // These two steps get no checkbox. AdminCheckbox switches them together with
                // Directions.
                if ((s == WizardSteps.DistanceSetup) || (s == WizardSteps.ReferenceMode))
                {
                    continue;
                }
                CheckBox tab = new CheckBox();

                tab.Location = new System.Drawing.Point(10, checkboxTop);
                tab.Size = new System.Drawing.Size(280, 17);
                // The Tag carries the step so AdminCheckbox can read which bit the box controls.
                tab.Tag = s;
                // The initial tick state comes from the access mask assigned above.
                tab.Checked = ((_CurrentTabConfiguration & (int)s) == (int)s);


                // The handler is attached after Checked is set, so the initial ticks don't raise
                // AdminCheckbox or change _PageVisibility.
                tab.CheckedChanged += new EventHandler(AdminCheckbox);

                if (s == WizardSteps.Directions)
                {
                    tab.Text = "Travel settings";
                }
                else
                {
                    tab.Text = EnumDescriptionTypeConverter.GetEnumDescription(s);
                }

                this.panelAccessControl.Controls.Add(tab);
                checkboxTop += 23;
            }

            // Entering the first mapped step runs that step's page setup through the CurrentStep
            // setter.
            CurrentStep = WizardMap[0];
            this.lblDeviceInfo.Text = _Device.DeviceInfoText + " DLL:" + AppInfo.AssemblyVersion;
            
            // The current-switch option is hidden on firmware below 10349.
            if (_Device.FirmwareVersion < 10349)
                this.rbCurrSwitch.Visible = false;
            else
                this.rbCurrSwitch.Visible = true;

        }

        void LTCDevice_MessageParsedEvent(int startaddress, ushort[] values)
        {
            if (_WaitReadAll)
            {
                // Once a full refresh is awaited, a parsed message starting at 26200 clears the
                // wait and schedules one control refresh on the UI thread.
                if (startaddress == 26200)
                {
                    _WaitReadAll = false;
                    BeginInvoke(new Action(() =>
                    {
                        this.UpdateControls();
                    }));
                }
            }
            // A message at 15000 feeds one sample of velocity, dynamic overcurrent and tilt levels
            // to the level viewer, but only while _WaitCollisionData is armed. The values are read
            // from the device registers inside the queued action.
            if (startaddress == 15000 )
            {
                if (_WaitCollisionData)
                {
                    _WaitCollisionData = false;

                    if (_LevelForm != null)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            _LevelForm.AddValues( _Device["PeripherialStatus.VelocityLevel_X"].Value,  _Device["PeripherialStatus.VelocityLevel_Y"].Value, _Device["PeripherialStatus.VelocityLevel_Z"].Value,
                            _Device["PeripherialStatus.DynamicOverCurrentLevelM1"].Value,
                            _Device["PeripherialStatus.DynamicOverCurrentLevelM2"].Value,
                            _Device["PeripherialStatus.DynamicOverCurrentLevelM3"].Value,
                            _Device["PeripherialStatus.DynamicOverCurrentLevelM4"].Value,
                            _Device["PeripherialStatus.TiltLevel_X"].Value,
                            _Device["PeripherialStatus.TiltLevel_Y"].Value);
                        }));
                    }
                }
            }
        }

        private void AdminCheckbox(Object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            WizardSteps Step = (WizardSteps)c.Tag;

            // Each box adds or subtracts its step's value, so _PageVisibility stays a sum of
            // distinct bits. Ticking Directions also adds DistanceSetup and ReferenceMode, and
            // unticking removes all three.
            if(c.Checked)
                _PageVisibility += (int)Step;
            else
                _PageVisibility -= (int)Step;

            if (Step == WizardSteps.Directions)
            {
                if (c.Checked)
                {
                    _PageVisibility += (int)WizardSteps.DistanceSetup;
                    _PageVisibility += (int)WizardSteps.ReferenceMode;
                }
                else
                {
                    _PageVisibility -= (int)WizardSteps.DistanceSetup;
                    _PageVisibility -= (int)WizardSteps.ReferenceMode;
                }
            }
            

            // The mask goes to WizardAccess from parameter set 11 on, and to ModbusPass3 below
            // that. The ushort cast keeps the low 16 bits.
            if (_Device.ParameterSetID >= 11)
                _Device["GenericSettings.WizardAccess"].Value = (ushort)_PageVisibility;
            else
                _Device["GenericSettings.ModbusPass3"].Value = (ushort)_PageVisibility;

        }

        private void SimpleUpDown5_ButtonEvent(Device.Buttons button)
        {
            // Only the Stop button arms the collision sample. Other buttons are ignored.
            if (button == Device.Buttons.Stop)
            {
                _WaitCollisionData = true;
            }
        }

 
        void _MaskTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per start.
            _MaskTimer.Stop();
            _EnableMoveALittlebit = true;
        }
        #region FillData

        private void ApplySpecification()
        {
            _ApplyChanges = true;

            // The device queue is cleared before applying the specification. _ApplyChanges records
            // that an apply was requested.
            _Device.ClearQueue();
            _Device.ApplySpecification();
        }

        private void FillWifiData()
        {
            // Each address is kept as two 16-bit registers. HI times 65536 plus LO rebuilds the
            // 32-bit value, so HI 0xC0A8 and LO 0x0101 give 0xC0A80101. The long cast stops the
            // product from overflowing int when HI is 0x8000 or more.
            long Address = (long)_Device["PeripherialStatus.WifiAddressHI"].Value * 65536 + _Device["PeripherialStatus.WifiAddressLO"].Value;
            long Netmask = (long)_Device["PeripherialStatus.WifiNetmaskHI"].Value * 65536 + _Device["PeripherialStatus.WifiNetmaskLO"].Value;
            long GateWay = (long)_Device["PeripherialStatus.WifiGatewayHI"].Value * 65536 + _Device["PeripherialStatus.WifiGatewayLO"].Value;

            txtDHCPIP.Text = Device.ToAddr(Address);
            txtDHCPNetMask.Text = Device.ToAddr(Netmask);
            txtDHCPGateWay.Text = Device.ToAddr(GateWay);
        }
        #endregion

        private void CalculateDirections()
        {
            // Positions of motors 1 to 4, indexed 0 to 3. They are compared with _StartPosition
            // below.
            List<int> pos = new List<int>()
            {
                (int)_Device["MotorDescriptor.Motor1.ActualPosition"].Value,
                (int)_Device["MotorDescriptor.Motor2.ActualPosition"].Value,
                (int)_Device["MotorDescriptor.Motor3.ActualPosition"].Value,
                (int)_Device["MotorDescriptor.Motor4.ActualPosition"].Value
            };

            // Register names count motors from 1. The cached lists must therefore be in motor
            // order, and _InvertSenseDirection can hold at most four entries, to match pos.
            int i = 1;

            // The drive direction is flipped for every motor when the direction the technician
            // reports differs from the button that was pressed. Each flag is toggled from its
            // cached value, not from the current register, and otherwise set back to it, so a
            // changed answer undoes the flip of the one before.
            if (((this.rbDirectionUp.Checked) && (_OurDirection == Device.Buttons.Down)) || ((this.rbDirectionDown.Checked) && (_OurDirection == Device.Buttons.Up)))
            {
                foreach (int drv in this._InvertDriveDirection)
                {
                    if (drv == 0)
                        _Device["MotorDrive.Motor" + i.ToString() + ".InvertDriveDirection"].Value = 1;
                    else
                        _Device["MotorDrive.Motor" + i.ToString() + ".InvertDriveDirection"].Value = 0;
                    i++;
                }
            }
            else
            {
                foreach (int drv in this._InvertDriveDirection)
                {
                    _Device["MotorDrive.Motor" + i.ToString() + ".InvertDriveDirection"].Value = (ushort)drv;
                    i++;
                }
            }

            // The counter restarts so the sense loop addresses Motor1 onward again.
            i = 1;

            foreach (int sense in _InvertSenseDirection)
            {
                // Sense is flipped per motor when its position moved against the reported
                // direction. For example, with a start of 1000, motor 2 at 900 and Up reported,
                // that motor's sense is toggled. An unchanged position toggles nothing and sets
                // the cached value back.
                if (((_StartPosition > pos[i-1]) && (this.rbDirectionUp.Checked)) ||
                   ((_StartPosition < pos[i - 1]) && (this.rbDirectionDown.Checked)))
                {
                    if (sense == 0)
                        _Device["MotorDrive.Motor" + i.ToString() + ".InvertSenseDirection"].Value = 1;
                    else
                        _Device["MotorDrive.Motor" + i.ToString() + ".InvertSenseDirection"].Value = 0;
                }
                else
                    _Device["MotorDrive.Motor" + i.ToString() + ".InvertSenseDirection"].Value = (ushort)sense;
                i++;
            }

        }

        private void UpdateDirections()
        {
            // Reflects motor 1's inversion only. A register value other than 0 or 1 leaves both
            // radios of that pair unchecked.
            this.rbInvertDrive.Checked = (_Device["MotorDrive.Motor1.InvertDriveDirection"].Value == 1);
            this.rbNoInvertDrive.Checked = (_Device["MotorDrive.Motor1.InvertDriveDirection"].Value == 0);
            this.rbInvertSense.Checked = (_Device["MotorDrive.Motor1.InvertSenseDirection"].Value == 1);
            this.rbNoInvertSense.Checked = (_Device["MotorDrive.Motor1.InvertSenseDirection"].Value == 0);
        }

    }
}
