/*
 * Holds the state and setup of a wizard that configures one motor at a time on a Device.
 * CurrentMotor writes the chosen motor to SystemControl.MotorID, and every register-key property
 * builds its name from it, so all reads and writes follow the selected motor. Load reads the
 * active motor back from the device, builds numeric rows from registers tagged with a wizard tab,
 * and loads the PID sliders from the current motor's registers. The write-only properties push
 * live device values into the panels. CurrentStep drives navigation by selecting the tab whose Tag
 * names the step, setting the buttons and resetting per-step state before UpdateControls;
 * HallSensorless swaps tab pages. Load and CurrentMotor read _Device, so WizardDevice has to be
 * assigned before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RemoteHandler
{
    /// <summary>
    /// State, properties, constructor and Load of the LMC wizard for parameter set 3: the
    /// single-motor variant of LMCV4WizardForm (no Groups step; each motor is set up on its own).
    /// </summary>
    public partial class LMCWizardForm : Form
    {
        /// <summary>
        /// Set through WizardDevice; every register lookup indexes it by full key, such as
        /// "MotorDrive.M2.InvertDriveDirection".
        /// </summary>
        private Device _Device;
        /// <summary>
        /// Created in Load with a 2000 ms interval; its tick re-enables the test move.
        /// </summary>
        private Timer _MaskTimer;
        /// <summary>
        /// Motor number held before the last CurrentMotor assignment; it labels the copy button as
        /// the copy source.
        /// </summary>
        private ushort _PreviousMotor = 1;
        private ushort _CurrentMotor = 1;
        /// <summary>
        /// Snapshot of the current motor's drive inversion register, taken each time the Directions
        /// step is entered.
        /// </summary>
        private ushort _InvertDriveDirection;
        /// <summary>
        /// Snapshot of the current motor's sense inversion register, taken together with
        /// _InvertDriveDirection.
        /// </summary>
        private ushort _InvertSenseDirection;
        private ushort _StartPosition = 32000;
        private bool _ApplyChanges = false;
        /// <summary>
        /// Set back to true by _MaskTimer_Tick.
        /// </summary>
        private bool _EnableMoveALittlebit = true;
        private bool _FireEvent = true;
        private bool _Moving = false;
        private bool _HallSensorless = false;
        private bool _MoveDirectionFlag = true;
        private Device.Buttons _OurDirection = Device.Buttons.Down;
        /// <summary>
        /// Starts at Start, and the CurrentStep setter returns early on an equal value, so
        /// assigning Start first does nothing.
        /// </summary>
        private WizardSteps _CurrentStep = WizardSteps.Start;
        private string _InitialDirectory = "";
        private LevelViewer _LevelForm;
        /// <summary>
        /// Registers with a non-empty WizardTab, ordered by WizardItemOrder; filled in Load.
        /// </summary>
        private List<LTCDevice.Register> _Tablefields;
        /// <summary>
        /// Every row made by AddField, including the second SpeedTarget row on the reference page.
        /// </summary>
        private List<NumericUpDownField> _TablefieldsControl;
        /// <summary>
        /// The eight PID sliders, filled in Load; each FieldKey contains "Mx", which is replaced
        /// with a motor number before lookup.
        /// </summary>
        private List<SliderControl> _PIDs;

        /// <summary>
        /// Fields that mean nothing without hall sensors; they are disabled in sensorless mode.
        /// </summary>
        private static readonly List<string> SensorFields = new List<string>() { "NormalModeSettings.M1.HeightOffset",
            "MotorSpecification.M1.MechanicalHighLimitPosition", "MotorSpecification.M1.MechanicalMarginBottom",
            "MotorSpecification.M1.MechanicalMarginTop", "MotorSpecification.M1.CloseTargetDistance",
            "MotorSpecification.M1.CollisionMovebackDistance", "MotorSpecification.M1.InPositionMargin",
            "MotorSpecification.M1.SpeedTarget", "MotorSpecification.M1.UserPosition1", "MotorSpecification.M1.UserPosition2",
            "MotorSpecification.M1.UserPosition3", "MotorSpecification.M1.UserPosition4",
            "ErrorSettings.M1.EnableStopOverCurrentError", "ErrorSettings.M1.EnableMotorBlockedError",
            "MotorDrive.M1.MotorBlockedCurrentThreshold", "MotorDrive.M1.MotorBlockedMinimumShift",
            "MotorDrive.M1.MotorBlockedEvent", "MotorDrive.M1.ErrorCurrentThreshold",
            "NormalModeSettings.M1.StopCurrentThreshold", "ErrorSettings.M1.EnableDynamicOverCurrentError",
            "CollisionSettings.M1.DynamicOverCurrentLimit", "CollisionSettings.M1.DynamicOverCurrentStep" };

        /// <summary>
        /// Builds only the designer controls; the device and motor state are applied in Load.
        /// </summary>
        public LMCWizardForm()
        {
            InitializeComponent();
        }

        public Device WizardDevice
        {
            get { return _Device; }
            set
            {
                // A null value only clears the field; a device subscribes to RegisterChanged so
                // its register updates reach _Device_RegisterChanged.
                _Device = value;
                if (_Device != null)
                    _Device.RegisterChanged += _Device_RegisterChanged;
            }
        }
        /// <summary>
        /// Plain holder for a start directory; nothing in this part reads it.
        /// </summary>
        public string InitialDirectory
        {
            get { return _InitialDirectory; }
            set { _InitialDirectory = value; }
        }

        /// <summary>
        /// Motor numbers are 1-based here and 0-based in SystemControl.MotorID and Device.Motors.
        /// The outgoing motor is kept as the source of the copy button.
        /// </summary>
        public ushort CurrentMotor
        {
            get { return _CurrentMotor; }
            set
            {
                // The old value is kept before overwriting: switching from 1 to 3 leaves
                // _PreviousMotor at 1, so the Tag's "Mx" becomes "M1".
                _PreviousMotor = _CurrentMotor;
                _CurrentMotor = value;
                btnCopyPid.Text = btnCopyPid.Tag.ToString().Replace("Mx", "M" + _PreviousMotor);
                lblCurrentMotorNumber.Text = _CurrentMotor.ToString();
                // The device counts from 0: motor 3 writes MotorID 2.
                _Device["SystemControl.MotorID"].Value = (ushort)(_CurrentMotor - 1);
            }
        }
        /// <summary>
        /// Same 0-based mapping as MotorID: motor 1 gives enum value 0.
        /// </summary>
        public Device.Motors CurrentMotorEnum { get { return (Device.Motors)(_CurrentMotor - 1); } }
        /// <summary>
        /// Key prefixes are re-evaluated on every use: with motor 2, MotorDrive +
        /// "InvertDriveDirection" gives "MotorDrive.M2.InvertDriveDirection".
        /// </summary>
        private string CurrentMotorNumberText => "M" + CurrentMotor;
        private string MotorSpecification => "MotorSpecification." + CurrentMotorNumberText + ".";
        private string MotorDescriptor => "MotorDescriptor." + CurrentMotorNumberText + ".";
        private string MotorStatus => "MotorStatus." + CurrentMotorNumberText + ".";
        private string MoveStatus => "MoveStatus." + CurrentMotorNumberText + ".";
        private string MotorDrive => "MotorDrive." + CurrentMotorNumberText + ".";
        private string NormalModeSettings => "NormalModeSettings." + CurrentMotorNumberText + ".";
        private string ReferenceModeSettings => "ReferenceModeSettings." + CurrentMotorNumberText + ".";
        private string MotorControl => "MotorControl." + CurrentMotorNumberText + ".";
        private string TestSettings => "TestSettings." + CurrentMotorNumberText + ".";

        /// <summary>
        /// PathRaw / PathLength of the current motor, two decimals; 1 while PathLength is 0.
        /// </summary>
        private double TransmissionRatio
        {
            get
            {
                // Guards the division below against a zero PathLength.
                if (_Device[NormalModeSettings + "PathLength"].Value == 0)
                    return 1;
                // The cast makes this a floating-point division: PathRaw 1000 and PathLength 300
                // give 3.33 rather than 3.
                return Math.Round((double)_Device[NormalModeSettings + "PathRaw"].Value / _Device[NormalModeSettings + "PathLength"].Value, 2);
            }
        }

        /// <summary>
        /// Sensorless mode has no transmission ratio and reference steps; it shows the sensorless
        /// page in their place (index 4, after Directions) and disables the sensor fields.
        /// </summary>
        public bool HallSensorless
        {
            get { return _HallSensorless; }
            set
            {
                // Pages are removed first, and each insert is guarded by Contains so no page
                // appears twice.
                _HallSensorless = value;
                if (value)
                {
                    mainTab.TabPages.Remove(tabReferenceMode);
                    mainTab.TabPages.Remove(tabTMRatio);
                    if (!mainTab.TabPages.Contains(tabSensorless))
                        mainTab.TabPages.Insert(4, tabSensorless);
                }
                else
                {
                    // TMRatio goes to index 4 before ReferenceMode goes to 5, so the reference
                    // page always follows the ratio page.
                    mainTab.TabPages.Remove(tabSensorless);
                    if (!mainTab.TabPages.Contains(tabTMRatio))
                        mainTab.TabPages.Insert(4, tabTMRatio);
                    if (!mainTab.TabPages.Contains(tabReferenceMode))
                        mainTab.TabPages.Insert(5, tabReferenceMode);
                }
                // The inverted flag turns the sensor rows and the sense-direction group back on
                // when sensors are present.
                SetFieldVisibility(SensorFields, !value);
                grpSenseDir.Visible = !value;
            }
        }

        /// <summary>
        /// 0 = no limit switch (also when nothing is checked), 1 = limit switch.
        /// </summary>
        public ushort LimitSwitch
        {
            get { return (ushort)(rbLimitSwitch.Checked ? 1 : 0); }
            set
            {
                // Values other than 0 and 1 leave the radio buttons unchanged.
                if (value == 0) rbNoLimitSwitch.Checked = true;
                if (value == 1) rbLimitSwitch.Checked = true;
            }
        }

        /// <summary>
        /// Writes UnitID of the current motor and relabels the live panels and height captions.
        /// </summary>
        public Device.Units Unit
        {
            set
            {
                // A unit outside the three cases keeps this empty and checks no radio button, yet
                // UnitID is still written and captions get "[]".
                string result = "";
                switch (value)
                {
                    case Device.Units.Millimeter:
                        result = "mm";
                        rbUnitMM.Checked = true;
                        break;
                    case Device.Units.Inch:
                        result = "\"";
                        rbUnitInch.Checked = true;
                        break;
                    case Device.Units.Degree:
                        result = "°";
                        rbUnitDegree.Checked = true;
                        break;
                }
                // Written under the current motor's prefix, so changing the unit affects only the
                // selected motor.
                _Device[MotorSpecification + "UnitID"].Value = (ushort)value;
                foreach (SimpleUpDown panel in Panels) panel.Unit = result;
                // The caption is rebuilt from the Tag template each time, so repeated sets never
                // stack; Inch turns "[mm]" into "[\"]".
                groupBox5.Text = groupBox5.Tag.ToString().Replace("[mm]", "[" + result + "]");
                groupBox6.Text = groupBox6.Tag.ToString().Replace("[mm]", "[" + result + "]");
            }
        }

        /// <summary>
        /// The live panels; the single-motor values below go to their first motor column.
        /// </summary>
        private SimpleUpDown[] Panels => new SimpleUpDown[] { simpleUpDown1, simpleUpDown7, simpleUpDown8, lmcSimpleUpDown1 };
        /// <summary>
        /// Position goes to each panel as a whole, while the values below go only to its M1 column.
        /// </summary>
        public ushort Position { set { foreach (SimpleUpDown p in Panels) p.Position = value; } }
        public ushort Speed { set { foreach (SimpleUpDown p in Panels) p.SpeedM1 = value; } }
        public ushort Power { set { foreach (SimpleUpDown p in Panels) p.PowerM1 = value; } }
        public ushort I2t { set { foreach (SimpleUpDown p in Panels) p.I2tM1 = value; } }
        public ushort MotorCurrent { set { foreach (SimpleUpDown p in Panels) p.CurrentM1 = value; } }
        public ushort MotorPWM { set { lblPWM.Text = value.ToString(); } }
        public ushort LogicState
        {
            set
            {
                // The raw value is cast directly, so it must match the LogicStates numbering.
                Device.LogicStates state = (Device.LogicStates)value;
                string result = EnumDescriptionTypeConverter.GetEnumDescription(state);
                // In the error state the current motor's last error replaces the state text.
                if (state == Device.LogicStates.Error)
                    result = EnumDescriptionTypeConverter.GetEnumDescription((Device.ErrorTypes)_Device[MoveStatus + "LastError"].Value);
                foreach (SimpleUpDown p in Panels) p.State = result;
            }
        }
        public ushort ChannelMode
        {
            set
            {
                string result = EnumDescriptionTypeConverter.GetEnumDescription((Device.LMCSystemModes)value);
                foreach (SimpleUpDown p in Panels) p.Mode = result;
            }
        }
        /// <summary>
        /// Reference progress is shown only on the ReferenceMode step.
        /// </summary>
        public ushort ReferenceModeState
        {
            set
            {
                Device.LMCReferenceModeStates state = (Device.LMCReferenceModeStates)value;
                // Updates arriving on any other step are dropped; states other than Run and Found
                // leave the label as it is.
                if (CurrentStep != WizardSteps.ReferenceMode) return;
                if (state == Device.LMCReferenceModeStates.Run)
                {
                    lblRefmodeInfo.Visible = true;
                    lblRefmodeInfo.Text = "Reference run";
                    lblRefmodeInfo.BackColor = Color.OrangeRed;
                    lblRefmodeInfo.ForeColor = Color.White;
                }
                if (state == Device.LMCReferenceModeStates.Found)
                {
                    lblRefmodeInfo.Visible = true;
                    lblRefmodeInfo.Text = "Reference done";
                    lblRefmodeInfo.BackColor = Color.Green;
                    lblRefmodeInfo.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Selects the page whose Tag names the step (pages come and go with sensorless mode),
        /// then sets the buttons and refreshes the controls for that step.
        /// </summary>
        private WizardSteps CurrentStep
        {
            get { return _CurrentStep; }
            set
            {
                // Assigning the current step again skips the page switch and the refresh.
                if (_CurrentStep == value)
                    return;
                _CurrentStep = value;
                for (int i = 0; i < mainTab.TabPages.Count; i++)
                {
                    // Enum.Parse throws if a page's Tag is not a step name, so every page in
                    // mainTab must carry one.
                    if ((WizardSteps)Enum.Parse(typeof(WizardSteps), mainTab.TabPages[i].Tag.ToString()) == value)
                    {
                        // Detached so that selecting from code does not re-enter this setter.
                        mainTab.Selecting -= wizardTab_Selecting;
                        mainTab.SelectedIndexChanged -= wizardTab_SelectedIndexChanged;
                        mainTab.SelectedIndex = i;
                        mainTab.Selecting += wizardTab_Selecting;
                        mainTab.SelectedIndexChanged += wizardTab_SelectedIndexChanged;
                        break;
                    }
                }
                // Next is re-enabled on every step change.
                btnNext.Enabled = true;
                btnNext.Visible = value != WizardSteps.Finish;
                btnFinish.Visible = value == WizardSteps.Finish;
                btnPrev.Visible = value != WizardSteps.Start;
                // Steps not tied to one motor hide the motor number and the copy button.
                bool motorSpecific = value != WizardSteps.Start && value != WizardSteps.GenericSettings
                    && value != WizardSteps.WifiSettings && value != WizardSteps.Finish;
                numberPanel.Visible = motorSpecific;
                btnCopyPid.Visible = motorSpecific;
                switch (value)
                {
                    case WizardSteps.Start:
                        return;
                    case WizardSteps.Directions:
                        // Both radios are cleared so a direction must be chosen again on each
                        // visit.
                        rbDirectionDown.Checked = false;
                        rbDirectionUp.Checked = false;
                        grpDirections.Visible = false;
                        _Moving = false;
                        // Read from the current motor's registers, so switching motors and
                        // re-entering takes a fresh snapshot.
                        _InvertDriveDirection = _Device[MotorDrive + "InvertDriveDirection"].Value;
                        _InvertSenseDirection = _Device[MotorDrive + "InvertSenseDirection"].Value;
                        _MoveDirectionFlag = true;
                        break;
                    // These two steps only reset the moving flag before the refresh.
                    case WizardSteps.SensorlessMode:
                    case WizardSteps.DistanceSetup:
                        _Moving = false;
                        break;
                    case WizardSteps.ReferenceMode:
                        lblRefmodeInfo.Visible = false;
                        break;
                    // This step returns before UpdateControls; it clears the OC label and the
                    // level viewer's data, which exists only after Load.
                    case WizardSteps.MotorSpecificSettings:
                        lblOC.Text = "0";
                        _LevelForm.ClearData();
                        return;
                    case WizardSteps.Finish:
                        return;
                }
                // Reached only by Directions, SensorlessMode, DistanceSetup, ReferenceMode and
                // steps not named in the switch.
                UpdateControls();
            }
        }

        private void ApplySpecification()
        {
            // The flag is raised before the call, so any handler it triggers already sees it set.
            _ApplyChanges = true;
            // The 1-based motor number is passed, not MotorID.
            _Device.LMCApplySpecification(CurrentMotor);
        }

        /// <summary>
        /// Builds the field rows from the registers that name a wizard page (keys for motor 1,
        /// mapped to the current motor on use), sets up the PID sliders and attaches the handlers
        /// that write them back.
        /// </summary>
        private void WizardForm_Load(object sender, EventArgs e)
        {
            // MotorID is 0-based, so MotorID 1 selects motor 2; going through the setter writes it
            // back, fills the labels and sets _PreviousMotor to the old value of 1.
            CurrentMotor = (ushort)(_Device["SystemControl.MotorID"].Value + 1);
            // Only configured here; it is not started.
            _MaskTimer = new Timer { Interval = 2000 };
            _MaskTimer.Tick += _MaskTimer_Tick;
            _TablefieldsControl = new List<NumericUpDownField>();
            // The ordering sets the row order on each panel, since AddField stacks rows in the
            // order they are added.
            _Tablefields = (from r in _Device.LTCDevice.Registers
                            where r.WizardTab != ""
                            orderby r.WizardItemOrder
                            select r).ToList();
            // Maps a register's WizardTab to its host panel; registers naming any other tab stay
            // in _Tablefields but get no row.
            Dictionary<string, Panel> hosts = new Dictionary<string, Panel>() { { "SimpleMode", panelSimpleMode },
                { "MotorSpecificSettings", motorspecificationPanel }, { "Generic", genericSettingsPanel },
                { "Error", errorSettingPanel }, { "TakeReference", referenceModepanel } };
            foreach (LTCDevice.Register register in _Tablefields)
            {
                if (hosts.ContainsKey(register.WizardTab))
                    AddField(register, hosts[register.WizardTab]);
                // The speed target is also offered on the reference page.
                if (register.FullName == "MotorSpecification.M1.SpeedTarget")
                    AddField(register, referenceModepanel);
            }

            _PIDs = new List<SliderControl>() { slcurrentP, slcurrentI, slcurrentD, slcurrentPreScaler, slspeedP, slspeedI, slspeedD, slspeedPreScaler };
            // Only the two prescalers get a minimum of 1; the other sliders keep their designer
            // minimum.
            slcurrentPreScaler.Minimum = 1;
            slspeedPreScaler.Minimum = 1;
            foreach (SliderControl control in _PIDs)
            {
                // The maximum always comes from the M1 register, while the value below comes from
                // the current motor's register.
                control.Maximum = _Device[control.FieldKey.Replace("Mx", "M1")].MaxValue;
                LTCDevice.Register regInfo = _Device[control.FieldKey.Replace("Mx", "M" + _CurrentMotor)];
                control.Value = regInfo.Value;
                // OriginalValue starts equal to the loaded value.
                control.OriginalValue = regInfo.Value;
                // Attached after Value is set, so loading the initial value does not reach
                // Control_ValueChanged.
                control.ValueChanged += Control_ValueChanged;
            }

            // Must exist before the MotorSpecificSettings step is entered, because that step calls
            // ClearData on it.
            _LevelForm = new LevelViewer();
            _LevelForm.SetEvent += _LevelForm_SetEvent;
            panel2.Location = new Point(0, 0);
            // When ApplicationType is 0, the sensorless page is taken out of the tab set.
            if (_Device[MotorSpecification + "ApplicationType"].Value == 0)
                mainTab.TabPages.Remove(tabSensorless);
            // One refresh once all rows and sliders exist.
            UpdateControls();
        }

        /// <summary>
        /// Adds one row below the rows already on the panel (23 pixels apart).
        /// </summary>
        private void AddField(LTCDevice.Register register, Panel host)
        {
            // Builds a row from the register's limits, step, ratio and unit, and starts it at the
            // register's current value.
            NumericUpDownField field = new NumericUpDownField();
            field.Ratio = register.Ratio;
            field.Label = register.Title;
            field.Minimum = (decimal)register.MinValue;
            field.Maximum = (decimal)register.MaxValue;
            field.Unit = register.Unit;
            field.Step = (decimal)register.Step;
            // With Left and Right anchored, the row keeps the host's width when the panel is
            // resized.
            field.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            field.FieldKey = register.FullName;
            field.Value = register.Value;
            field.Width = host.Width;
            // Count is read before the Add below: the first row lands at 0, the third at 46.
            field.Location = new Point(0, host.Controls.Count * 23);
            // Attached after Value is set, so the initial value does not reach Field_ValueChanged.
            field.ValueChanged += Field_ValueChanged;
            host.Controls.Add(field);
            _TablefieldsControl.Add(field);
        }

        /// <summary>
        /// Stopping first means each Start gives exactly one tick.
        /// </summary>
        private void _MaskTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: the test move button is free again 2 seconds after a press.
            _MaskTimer.Stop();
            _EnableMoveALittlebit = true;
        }
    }
}
