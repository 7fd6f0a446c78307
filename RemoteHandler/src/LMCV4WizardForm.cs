/*
 * A wizard form for configuring a motor controller device steps the user through a tab control,
 * one tab per wizard step. It keeps a 1-based current motor number and builds register-name
 * prefixes such as "MotorSpecification.M2." from it, so every read or write of _Device goes to the
 * selected motor's registers. Setting CurrentStep selects the tab whose Tag names that step and
 * then sets button and panel visibility for it. HallSensorless adds and removes tabs, and the
 * write-only status properties copy each incoming value to all four SimpleUpDown displays.
 * WizardDevice must be assigned before the motor, unit or step members are used, because they read
 * and write _Device without checking for null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static RemoteHandler.LTCDevice;
using RemoteHandler.Properties;

namespace RemoteHandler
{
    public partial class LMCV4WizardForm : Form
    {
        /// <summary>
        /// The register-backed device. Members read it with the string indexer or with
        /// Get/SetGroupRegister and register names built from the prefix properties below. It is
        /// assigned only through WizardDevice.
        /// </summary>
        private Device _Device;
        private Timer _MaskTimer;
        /// <summary>
        /// Motor numbers are 1-based here and converted to 0-based wherever the device or the
        /// Motors enum is involved. For example, motor 3 becomes index 2.
        /// </summary>
        private ushort _PreviousMotor = 1;
        private ushort _CurrentMotor = 1;
        /// <summary>
        /// Copies of the device's drive and sense invert registers for the current motor. They are
        /// loaded each time the wizard enters the Directions step.
        /// </summary>
        private ushort _InvertDriveDirection;
        private ushort _InvertSenseDirection;
        private bool _ApplyChanges = false;
        private bool _EnableMoveALittlebit = true;
        private ushort _StartPosition = 32000;
        private Device.Buttons _OurDirection = Device.Buttons.Down;
        /// <summary>
        /// The motor that was selected before the last CurrentMotor assignment. Its setter also
        /// relabels the copy-PID button.
        /// </summary>
        public ushort PreviousMotor
        {
            get
            {
                return _PreviousMotor;
            }
            set
            {
                _PreviousMotor = value;
                // The label is rebuilt from the button's Tag template every time rather than from
                // its current Text, so repeated changes never compound. A Tag containing "Mx"
                // becomes "M2" when _PreviousMotor is 2. Tag must be non-null or ToString throws.
                btnCopyPid.Text = btnCopyPid.Tag.ToString().Replace("Mx", "M" + _PreviousMotor.ToString());
            }
        }
        /// <summary>
        /// The 0-based enum form of the current motor. The subtraction is done in int, so a
        /// _CurrentMotor of 0 would give the enum value -1.
        /// </summary>
        public Device.Motors CurrentMotorEnum { get { return (Device.Motors)(_CurrentMotor - 1); } }
        public ushort CurrentMotor
        {
            get { return _CurrentMotor; }
            set
            {
                // The old number must be saved into PreviousMotor before it is overwritten, or the
                // copy-PID label would name the new motor. Assigning the same number makes
                // PreviousMotor equal to CurrentMotor.
                PreviousMotor = _CurrentMotor;
                _CurrentMotor = value;

                lblCurrentMotorNumber.Text = _CurrentMotor.ToString();
                // The device's selected motor is 0-based: motor 1 writes 0 and motor 4 writes 3.
                // After this line, every prefix property below names the new motor.
                _Device["SystemControl.MotorID"].Value = (ushort)(_CurrentMotor - 1);



            }
        }
        /// <summary>
        /// The motor-number panel and the copy-PID button are shown and hidden together. The getter
        /// reports numberPanel.Visible, which WinForms also returns as false while any parent
        /// container is hidden.
        /// </summary>
        public bool MotorSpecific
        {
            get { return numberPanel.Visible; }
            set
            {
                numberPanel.Visible = value;
                btnCopyPid.Visible = value;
            }
        }
        /// <summary>
        /// Gives "M" plus the 1-based motor number, e.g. "M3". This is the middle part of every
        /// per-motor register name.
        /// </summary>
        private string CurrentMotorNumberText
        {
            get { return "M" + CurrentMotor.ToString(); }
        }
        /// <summary>
        /// Each prefix property here and below returns "Group.Mn." with a trailing dot, so callers
        /// only append the field name. With CurrentMotor 2, MotorSpecification + "UnitID" becomes
        /// "MotorSpecification.M2.UnitID".
        /// </summary>
        private string MotorSpecification
        {
            get { return "MotorSpecification." + CurrentMotorNumberText + "."; }
        }
        private string MotorDescriptor
        {
            get { return "MotorDescriptor." + CurrentMotorNumberText + "."; }
        }
        private string MotorStatus
        {
            get { return "MotorStatus." + CurrentMotorNumberText + "."; }
        }
        private string MoveStatus
        {
            get { return "MoveStatus." + CurrentMotorNumberText + "."; }
        }
        private string CollisionSettings
        {
            get { return "CollisionSettings." + CurrentMotorNumberText + "."; }
        }
        private string MotorDrive
        {
            get { return "MotorDrive." + CurrentMotorNumberText + "."; }
        }
        private string NormalModeSettings
        {
            get { return "NormalModeSettings." + CurrentMotorNumberText + "."; }
        }
        private string ReferenceModeSettings
        {
            get { return "ReferenceModeSettings." + CurrentMotorNumberText + "."; }
        }
        private string MotorControl
        {
            get { return "MotorControl." + CurrentMotorNumberText + "."; }
        }
        private string TestSettings
        {
            get { return "TestSettings." + CurrentMotorNumberText + "."; }
        }
        private bool _FireEvent = true;
        /// <summary>
        /// Cleared whenever the wizard enters the Directions, SensorlessMode or DistanceSetup step.
        /// </summary>
        private bool _Moving = false;
        private Dictionary<WizardSteps, TabPage> _TabpageStore = new Dictionary<WizardSteps, TabPage>();
        private bool _HallSensorless = false;
        /// <summary>
        /// Switches the wizard between the hall-sensor layout and the sensorless layout. It swaps
        /// tabs, hides or shows a fixed list of register fields, and hides the sense-direction
        /// group in sensorless mode.
        /// </summary>
        public bool HallSensorless
        {
            get { return _HallSensorless; }
            set
            {
                _HallSensorless = value;
                // These names are fixed to the M1 registers whatever CurrentMotor is.
                // SetFieldVisibility receives the whole list in one call.
                List<string> fieldsToChange = new List<string>() { "NormalModeSettings.M1.HeightOffset"
                , "MotorSpecification.M1.MechanicalHighLimitPosition"
                , "MotorSpecification.M1.MechanicalMarginBottom"
                , "MotorSpecification.M1.MechanicalMarginTop"
                , "MotorSpecification.M1.CloseTargetDistance"
                , "MotorSpecification.M1.CollisionMovebackDistance"
                , "MotorSpecification.M1.InPositionMargin"
                , "MotorSpecification.M1.SpeedTarget"
                , "MotorSpecification.M1.UserPosition1"
                , "MotorSpecification.M1.UserPosition2"
                , "MotorSpecification.M1.UserPosition3"
                , "MotorSpecification.M1.UserPosition4"
                , "ErrorSettings.M1.EnableStopOverCurrentError"
                , "ErrorSettings.M1.EnableMotorBlockedError"
                , "MotorDrive.M1.MotorBlockedCurrentThreshold"
                , "MotorDrive.M1.MotorBlockedMinimumShift"
                , "MotorDrive.M1.MotorBlockedEvent"
                , "MotorDrive.M1.ErrorCurrentThreshold"
                , "NormalModeSettings.M1.StopCurrentThreshold"
                , "ErrorSettings.M1.EnableDynamicOverCurrentError"
                , "CollisionSettings.M1.DynamicOverCurrentLimit"
                , "CollisionSettings.M1.DynamicOverCurrentStep"
                    };
                // Every add and remove is guarded by Contains, so setting the same value twice
                // neither removes a missing page nor inserts a duplicate.
                if (value == true)
                {

                    // In sensorless mode the reference-mode and transmission-ratio tabs are taken
                    // out, and the sensorless tab takes index 4 in the current tab order.
                    if (mainTab.TabPages.Contains(tabReferenceMode))
                        mainTab.TabPages.Remove(tabReferenceMode);
                    if (mainTab.TabPages.Contains(tabTMRatio))
                        mainTab.TabPages.Remove(tabTMRatio);
                    if (!mainTab.TabPages.Contains(tabSensorless))
                        mainTab.TabPages.Insert(4, tabSensorless);
                    SetFieldVisibility(fieldsToChange, false);

                }
                else
                {
                    // Restoring inserts tabTMRatio at index 4 before tabReferenceMode at index 5,
                    // so the two pages come back in that order right after the pages that precede
                    // them.
                    if (mainTab.TabPages.Contains(tabSensorless))
                        mainTab.TabPages.Remove(tabSensorless);
                    if (!mainTab.TabPages.Contains(tabTMRatio))
                        mainTab.TabPages.Insert(4, tabTMRatio);
                    if (!mainTab.TabPages.Contains(tabReferenceMode))
                        mainTab.TabPages.Insert(5, tabReferenceMode);
                    SetFieldVisibility(fieldsToChange, true);

                }

                // The sense-direction choice only applies with hall sensors, so the group is
                // hidden whenever sensorless is on.
                grpSenseDir.Visible = !value;
            }
        }
        /// <summary>
        /// Starts at Start. Because the CurrentStep setter returns early when the value is
        /// unchanged, assigning Start first does not reselect the tab or reset the buttons.
        /// </summary>
        private WizardSteps _CurrentStep = WizardSteps.Start;
        /// <summary>
        /// Raw path units per unit of path length for the current motor, rounded to two decimals.
        /// PathRaw 1000 with PathLength 300 gives 3.33.
        /// </summary>
        private double TransmissionRatio
        {
            get
            {
                // A zero PathLength returns 1 instead of dividing, which would yield infinity or
                // NaN.
                if (_Device.GetGroupRegister(NormalModeSettings + "PathLength") == 0)
                    return 1;
                else
                    return Math.Round((double)_Device.GetGroupRegister(NormalModeSettings + "PathRaw") / (double)_Device.GetGroupRegister(NormalModeSettings + "PathLength"), 2);
            }
        }

        /// <summary>
        /// These write-only properties fan one status value out to the four status displays, so
        /// whichever wizard tab is open shows the same live values.
        /// </summary>
        public ushort MotorCurrentM1 { set { simpleUpDown1.CurrentM1 = value; simpleUpDown7.CurrentM1 = value; simpleUpDown8.CurrentM1 = value; lmcSimpleUpDown1.CurrentM1 = value; } }
        public ushort MotorCurrentM2 { set { simpleUpDown1.CurrentM2 = value; simpleUpDown7.CurrentM2 = value; simpleUpDown8.CurrentM2 = value; lmcSimpleUpDown1.CurrentM2 = value; } }
        public ushort MotorCurrentM3 { set { simpleUpDown1.CurrentM3 = value; simpleUpDown7.CurrentM3 = value; simpleUpDown8.CurrentM3 = value; lmcSimpleUpDown1.CurrentM3 = value; } }
        public ushort MotorCurrentM4 { set { simpleUpDown1.CurrentM4 = value; simpleUpDown7.CurrentM4 = value; simpleUpDown8.CurrentM4 = value; lmcSimpleUpDown1.CurrentM4 = value; } }
        public ushort Position { set { simpleUpDown1.Position = value; simpleUpDown7.Position = value; simpleUpDown8.Position = value; lmcSimpleUpDown1.Position = value; } }
        public ushort PowerM1 { set { simpleUpDown1.PowerM1 = value; simpleUpDown7.PowerM1 = value; simpleUpDown8.PowerM1 = value; lmcSimpleUpDown1.PowerM1 = value; } }
        public ushort PowerM2 { set { simpleUpDown1.PowerM2 = value; simpleUpDown7.PowerM2 = value; simpleUpDown8.PowerM2 = value; lmcSimpleUpDown1.PowerM2 = value; } }
        public ushort PowerM3 { set { simpleUpDown1.PowerM3 = value; simpleUpDown7.PowerM3 = value; simpleUpDown8.PowerM3 = value; lmcSimpleUpDown1.PowerM3 = value; } }
        public ushort PowerM4 { set { simpleUpDown1.PowerM4 = value; simpleUpDown7.PowerM4 = value; simpleUpDown8.PowerM4 = value; lmcSimpleUpDown1.PowerM4 = value; } }
        public ushort SpeedM1 { set { simpleUpDown1.SpeedM1 = value; simpleUpDown7.SpeedM1 = value; simpleUpDown8.SpeedM1 = value; lmcSimpleUpDown1.SpeedM1 = value; } }
        public ushort SpeedM2 { set { simpleUpDown1.SpeedM2 = value; simpleUpDown7.SpeedM2 = value; simpleUpDown8.SpeedM2 = value; lmcSimpleUpDown1.SpeedM2 = value; } }
        public ushort SpeedM3 { set { simpleUpDown1.SpeedM3 = value; simpleUpDown7.SpeedM3 = value; simpleUpDown8.SpeedM3 = value; lmcSimpleUpDown1.SpeedM3 = value; } }
        public ushort SpeedM4 { set { simpleUpDown1.SpeedM4 = value; simpleUpDown7.SpeedM4 = value; simpleUpDown8.SpeedM4 = value; lmcSimpleUpDown1.SpeedM4 = value; } }
        public ushort I2tM1 { set { simpleUpDown1.I2tM1 = value; simpleUpDown7.I2tM1 = value; simpleUpDown8.I2tM1 = value; lmcSimpleUpDown1.I2tM1 = value; } }
        public ushort I2tM2 { set { simpleUpDown1.I2tM2 = value; simpleUpDown7.I2tM2 = value; simpleUpDown8.I2tM2 = value; lmcSimpleUpDown1.I2tM2 = value; } }
        public ushort I2tM3 { set { simpleUpDown1.I2tM3 = value; simpleUpDown7.I2tM3 = value; simpleUpDown8.I2tM3 = value; lmcSimpleUpDown1.I2tM3 = value; } }
        public ushort I2tM4 { set { simpleUpDown1.I2tM4 = value; simpleUpDown7.I2tM4 = value; simpleUpDown8.I2tM4 = value; lmcSimpleUpDown1.I2tM4 = value; } }
        /// <summary>
        /// Turns a numeric logic state into its enum description for the four status displays.
        /// Parsing value.ToString() as UInt16 gives the same number as value, so any ushort is
        /// accepted, even one with no enum member.
        /// </summary>
        public ushort LogicState
        {
            set
            {
                Device.LogicStates state = (Device.LogicStates)UInt16.Parse(value.ToString());
                string result = EnumDescriptionTypeConverter.GetEnumDescription(state);

                // In the Error state the displays show the description of the current motor's
                // MoveStatus LastError register instead of the generic state text. That register's
                // value must format as a number that fits UInt16, or Parse throws.
                if (state == Device.LogicStates.Error)
                {
                    Device.ErrorTypes error = (Device.ErrorTypes)UInt16.Parse(_Device[MoveStatus + "LastError"].Value.ToString());
                    result = EnumDescriptionTypeConverter.GetEnumDescription(error);
                }
                simpleUpDown1.State = result;
                simpleUpDown7.State = result;
                simpleUpDown8.State = result;
                lmcSimpleUpDown1.State = result;
            }
        }
        /// <summary>
        /// Same pattern as LogicState, for the controller's system mode: the numeric value is cast
        /// to the enum and its description goes to all four displays.
        /// </summary>
        public ushort ChannelMode
        {
            set
            {
                Device.LMCSystemModes mode = (Device.LMCSystemModes)UInt16.Parse(value.ToString());
                string result = EnumDescriptionTypeConverter.GetEnumDescription(mode);
                simpleUpDown1.Mode = result;
                simpleUpDown7.Mode = result;
                simpleUpDown8.Mode = result;
                lmcSimpleUpDown1.Mode = result;
            }
        }
        /// <summary>
        /// Only the Run and Found states change the label, and only while the ReferenceMode step is
        /// showing. Other states leave it as it was. The label is hidden again each time the wizard
        /// enters that step.
        /// </summary>
        public ushort ReferenceModeState
        {
            set
            {
                Device.LMCReferenceModeStates state = (Device.LMCReferenceModeStates)UInt16.Parse(value.ToString());

                if(state == Device.LMCReferenceModeStates.Run)
                {
                    if (CurrentStep == WizardSteps.ReferenceMode)
                    {
                        lblRefmodeInfo.Visible = true;
                        lblRefmodeInfo.Text = "Reference run";
                        lblRefmodeInfo.BackColor = Color.OrangeRed;
                        lblRefmodeInfo.ForeColor = Color.White; 
                    }
                }
                if (state == Device.LMCReferenceModeStates.Found)
                {
                    if (CurrentStep == WizardSteps.ReferenceMode)
                    {
                        lblRefmodeInfo.Visible = true;
                        lblRefmodeInfo.Text = "Reference done";
                        lblRefmodeInfo.BackColor = Color.Green;
                        lblRefmodeInfo.ForeColor = Color.White; 
                    }
                }
            }
        }
        /// <summary>
        /// Stores the unit in the current motor's UnitID register, checks the matching radio button
        /// and spreads the unit symbol to the displays and captions.
        /// </summary>
        public Device.Units Unit
        {
            set
            {
                string result = "";
                // Only Millimeter, Inch and Degree are mapped. Any other value leaves the symbol
                // empty and checks no button, but it is still written to the register.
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
                _Device.SetGroupRegister(MotorSpecification + "UnitID", (ushort)value);
                simpleUpDown1.Unit = result;
                simpleUpDown7.Unit = result;
                simpleUpDown8.Unit = result;
                lmcSimpleUpDown1.Unit = result;
                // The captions come from each group box's Tag template, which must contain "[mm]".
                // With Inch, "[mm]" becomes "[\"]". Because the Tag is reused, repeated unit
                // changes do not stack.
                groupBox5.Text = groupBox5.Tag.ToString().Replace("[mm]", "[" + result + "]");
                groupBox6.Text = groupBox6.Tag.ToString().Replace("[mm]", "[" + result + "]");
            }
        }
        /// <summary>
        /// The wizard's navigation point. Assigning a new step selects its tab and configures the
        /// Next, Prev and Finish buttons and the motor-specific controls for that step.
        /// </summary>
        private WizardSteps CurrentStep
        {
            get
            {
                return _CurrentStep;
            }
            set
            {
                if (_CurrentStep == value)
                    return;

                _CurrentStep = value;




                // Finds the tab for the step by position among the pages currently present. The
                // index shifts when HallSensorless removes or inserts pages. If no page carries
                // the step, the selection stays as it is but the buttons are still updated below.
                int i = 0;
                foreach (TabPage item in mainTab.TabPages)
                {
                    // Every page's Tag must be non-null and hold an exact WizardSteps name.
                    // Otherwise ToString or Enum.Parse throws, even for pages before the match.
                    string tag = item.Tag.ToString();

                    WizardSteps s = (WizardSteps)Enum.Parse(typeof(WizardSteps), tag);

                    if (s == _CurrentStep)
                    {
                        // The two tab handlers are detached around the programmatic selection so
                        // that setting SelectedIndex here does not run them. They are attached
                        // again right afterwards.
                        mainTab.Selecting -= new TabControlCancelEventHandler(wizardTab_Selecting);
                        mainTab.SelectedIndexChanged -= new EventHandler(wizardTab_SelectedIndexChanged);
                        mainTab.SelectedIndex = i;
                        mainTab.Selecting += new TabControlCancelEventHandler(wizardTab_Selecting);
                        mainTab.SelectedIndexChanged += new EventHandler(wizardTab_SelectedIndexChanged);
                        break;
                    }
                    i++;
                }




                // Default button state for every step. The cases below only override what differs,
                // and steps not listed keep these defaults.
                btnNext.Enabled = true;
                btnNext.Visible = true;
                btnFinish.Visible = false;
                btnPrev.Visible = true;



                switch (_CurrentStep)
                {
                    case WizardSteps.Start:
                        btnNext.Visible = true;
                        btnFinish.Visible = false;
                        MotorSpecific = false;
                        btnPrev.Visible = false;
                        break;
                    case WizardSteps.Groups:
                        btnPrev.Visible = true;
                        MotorSpecific = false;
                        UpdateControls();
                        break;
                    case WizardSteps.Basic:
                        btnPrev.Visible = true;
                        MotorSpecific = true;
                        UpdateControls();
                        break;
                    // Clears the chosen direction and hides the direction group. It then reloads
                    // the current motor's invert flags from the device and resets the
                    // move-direction flag for this pass through the step.
                    case WizardSteps.Directions:
                        UpdateControls();
                        rbDirectionDown.Checked = false;
                        rbDirectionUp.Checked = false;
                        grpDirections.Visible = false;
                        btnNext.Enabled = true;
                        MotorSpecific = true;
                        _Moving = false;
                        _InvertDriveDirection = _Device.GetGroupRegister(MotorDrive + "InvertDriveDirection");
                        _InvertSenseDirection = _Device.GetGroupRegister(MotorDrive + "InvertSenseDirection");
                        _MoveDirectionFlag = true;
                        break;
                    case WizardSteps.SensorlessMode:
                        MotorSpecific = true;
                        UpdateControls();
                        _Moving = false;
                        break;
                    case WizardSteps.DistanceSetup:
                        MotorSpecific = true;
                        UpdateControls();
                        _Moving = false;
                        break;

                    case WizardSteps.ReferenceMode:
                        lblRefmodeInfo.Visible = false;
                        MotorSpecific = true;
                        UpdateControls();
                        break;
                    case WizardSteps.GenericSettings:
                        MotorSpecific = false;
                        UpdateControls();
                        break;
                    // Resets the overcurrent and gyro readouts to "0" and clears the level viewer,
                    // which must already exist at this point.
                    case WizardSteps.MotorSpecificSettings:
                        MotorSpecific = true;
                        lblOC.Text = "0";
                        lblGyroX.Text = "0";
                        lblGyroY.Text = "0";
                        lblGyroZ.Text = "0";
                        _LevelForm.ClearData();
                        break;
                    case WizardSteps.ErrorSettings:
                        UpdateControls();
                        MotorSpecific = true;
                        break;
                    case WizardSteps.AdjustmentsSettings:
                        MotorSpecific = true;
                        UpdateControls();
                        break;
                    case WizardSteps.WifiSettings:
                        UpdateControls();
                        MotorSpecific = false;
                        break;
                    // Setting MotorSpecific to false already hides btnCopyPid. The Finish button
                    // is the only navigation button turned on here, alongside the default Next and
                    // Prev.
                    case WizardSteps.Finish:
                        MotorSpecific = false;
                        btnFinish.Visible = true;
                        btnCopyPid.Visible = false;

                        break;
                }
            }
        }
        /// <summary>
        /// The communication handler for the device. Nothing in the members above reads it.
        /// </summary>
        public CommunicationHandler Comm { get; set; }
        /// <summary>
        /// Assigning a non-null device subscribes _Device_RegisterChanged to its RegisterChanged
        /// event. Nothing here unsubscribes a previously assigned device, so assign once: assigning
        /// the same device again runs the handler twice per change.
        /// </summary>
        public Device WizardDevice
        {
            get { return _Device; }
            set
            {
                _Device = value;
                if (_Device != null)
                {
                    _Device.RegisterChanged += new EventHandler<LTCDevice.Register.RegisterChangedEventArgs>(_Device_RegisterChanged);



                }
            }
        }
        private string _InitialDirectory = "";
        public string InitialDirectory
        {
            get
            {
                return _InitialDirectory;
            }
            set
            {
                _InitialDirectory = value;
            }
        }

        /// <summary>
        /// Only builds the form's controls. WizardDevice must be assigned afterwards, before any
        /// member that touches _Device is used.
        /// </summary>
        public LMCV4WizardForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Limit-switch choice as a register value: 0 for no limit switch and 1 for a limit switch.
        /// </summary>
        public ushort LimitSwitch
        {
            get
            {
                // Any radio state other than rbLimitSwitch checked, including rbEndSwitch or none
                // checked, reads as 0.
                if (rbNoLimitSwitch.Checked)
                    return 0;
                else if (rbLimitSwitch.Checked)
                    return 1;

                else
                    return 0;
            }
            set
            {
                // Values other than 0 and 1 match no case, so the radio buttons keep their current
                // state.
                switch (value)
                {
                    case 0:
                        rbNoLimitSwitch.Checked = true;
                        rbLimitSwitch.Checked = false;
                        break;

                    case 1:
                        rbNoLimitSwitch.Checked = false;
                        rbLimitSwitch.Checked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Set back to true each time the Directions step is entered.
        /// </summary>
        private bool _MoveDirectionFlag = true;
        /// <summary>
        /// Container for the form's components. The fields below are the form's controls and are
        /// referenced by the properties above.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.RadioButton rbNoLimitSwitch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbLimitSwitch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMoveALittleBit;
        /// <summary>
        /// Hidden, with both direction radio buttons cleared, on each entry to the Directions step.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDirections;
        private RadioButton rbDirectionUp;
        private RadioButton rbDirectionDown;
        private Label label4;
        /// <summary>
        /// The caption of this group box and of groupBox6 is regenerated from its Tag whenever Unit
        /// is set.
        /// </summary>
        private GroupBox groupBox5;
        private NumericUpDown nudStartHeight;
        private Button btnCurrentControlUp;
        private Button btnCurrentControlDown;
        private GroupBox groupBox6;
        private NumericUpDown nudEndHeight;
        /// <summary>
        /// The wizard's tab control. Each page's Tag is parsed as a WizardSteps name by the
        /// CurrentStep setter.
        /// </summary>
        private TabControl mainTab;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// tabTMRatio and tabReferenceMode are the pages removed in sensorless mode and reinserted
        /// at indexes 4 and 5.
        /// </summary>
        private TabPage tabTMRatio;
        private TabPage tabReferenceMode;
        private Button btnNext;
        private PictureBox pictureBox5;
        private Label label5;
        private Label label6;
        private PictureBox pictureBox6;
        private Button btnCancel;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private Button btnReferenceMode;
        private Button btnPrev;
        private TabPage tabPage5;
        private TabPage advtabPage6;
        private Panel motorspecificationPanel;
        private Label label8;
        private PictureBox pictureBox7;
        private Label label9;
        private PictureBox pictureBox8;
        private Panel panel1;
        private SliderControl slspeedP;
        private SliderControl slspeedPreScaler;
        private SliderControl slspeedI;
        private SliderControl slspeedD;
        private TabPage tabFinished;
        private Button btnFinish;
        private Button btnSave;
        private Label label11;
        private PictureBox pictureBox9;
        private TabPage tabPage8;
        private Label label13;
        private Label label14;
        private PictureBox pictureBox10;
        private Panel panel2;
        private Button btnRestoreAll;
        private TabPage tabPage9;
        private Panel genericSettingsPanel;
        private Label label15;
        private PictureBox pictureBox11;
        private TabPage advtabPage5;
        private Panel errorSettingPanel;
        private Label label20;
        private PictureBox pictureBox16;
        /// <summary>
        /// simpleUpDown1, simpleUpDown7, simpleUpDown8 and lmcSimpleUpDown1 are the four displays
        /// that every status property writes to.
        /// </summary>
        private SimpleUpDown simpleUpDown1;
        private SimpleUpDown simpleUpDown7;
        private SimpleUpDown simpleUpDown8;
        private Button btnSaveTofile;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TabPage tabWifi;
        private System.Windows.Forms.CheckBox chkWifi2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.RadioButton rbDHCP;
        private System.Windows.Forms.RadioButton rbStaticIP;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.GroupBox grpStatiIPSettings;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtGateWay;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtNetMask;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label labelpsk;
        private System.Windows.Forms.TextBox txtPSK;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtSSID;
        private System.Windows.Forms.NumericUpDown nudServicePort;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtDHCPGateWay;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtDHCPNetMask;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtDHCPIP;
        private System.Windows.Forms.Button btnApplyWifi;
        private Label label43;
        /// <summary>
        /// Shown in orange-red during a reference run and in green once the reference is found.
        /// </summary>
        private Label lblRefmodeInfo;
        private NumericUpDown nudTransmissionRatio;
        private Label label51;
        private SliderControl slcurrentP;
        private SliderControl slcurrentD;
        private SliderControl slcurrentI;
        private SliderControl slcurrentPreScaler;
        /// <summary>
        /// Shows the 1-based current motor number.
        /// </summary>
        private System.Windows.Forms.Label lblCurrentMotorNumber;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lblOC;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Button btnNewConfiguration;
        private System.Windows.Forms.RadioButton rbUnitDegree;
        private System.Windows.Forms.RadioButton rbUnitInch;
        private System.Windows.Forms.RadioButton rbUnitMM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnSave2;
        /// <summary>
        /// Its Tag holds the label template with "Mx", which PreviousMotor replaces with the
        /// previous motor's number.
        /// </summary>
        private System.Windows.Forms.Button btnCopyPid;
        private System.Windows.Forms.RadioButton rbEndSwitch;
        private System.Windows.Forms.GroupBox grpBTTools;
        private System.Windows.Forms.Button btnBTStuff;
        private System.Windows.Forms.ComboBox cmbBTCommands;
        private System.Windows.Forms.GroupBox grpControllerName;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtControllerName;
        private System.Windows.Forms.Button btnPair;
        private System.Windows.Forms.Button btnAutoSet;
        private System.Windows.Forms.Button btnViewLevels;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lblGyroZ;
        private System.Windows.Forms.Label lblGyroY;
        private System.Windows.Forms.Label lblGyroX;
        private System.Windows.Forms.Label label44;
        /// <summary>
        /// Cleared on entry to the MotorSpecificSettings step.
        /// </summary>
        private LevelViewer _LevelForm;
        private System.Windows.Forms.Panel referenceModepanel;
        private System.Windows.Forms.Button btnSelectM1;
        private System.Windows.Forms.Button btnSelectM2;
        private System.Windows.Forms.Button btnSelectM3;
        private System.Windows.Forms.Button btnSelectM4;
        private System.Windows.Forms.Button btnSound;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbPrecision2;
        private System.Windows.Forms.RadioButton rbPrecision1;
        private System.Windows.Forms.RadioButton rbPrecision0;

        private List<LTCDevice.Register> _Tablefields;
        private List<NumericUpDownField> _TablefieldsControl;
        private List<SliderControl> _PIDs;

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbWithoutHall;
        private System.Windows.Forms.RadioButton rbSingleHall;
        private System.Windows.Forms.RadioButton rbDoubleHall;
        /// <summary>
        /// Present only while HallSensorless is true, at tab index 4.
        /// </summary>
        private System.Windows.Forms.TabPage tabSensorless;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.PictureBox pictureBox12;
        private SimpleUpDown lmcSimpleUpDown1;
        private System.Windows.Forms.Panel panelSimpleMode;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.RadioButton rbInvertDrive;
        private System.Windows.Forms.RadioButton rbNoInvertDrive;
        /// <summary>
        /// Hidden whenever HallSensorless is true.
        /// </summary>
        private System.Windows.Forms.GroupBox grpSenseDir;
        private System.Windows.Forms.RadioButton rbInvertSense;
        private System.Windows.Forms.RadioButton rbNoInvertSense;
        private System.Windows.Forms.GroupBox grpLMC1GRP;
        private System.Windows.Forms.CheckBox chkGrp0M4;
        private System.Windows.Forms.CheckBox chkGrp0M3;
        private System.Windows.Forms.CheckBox chkGrp0M2;
        private System.Windows.Forms.CheckBox chkGrp0M1;
        private System.Windows.Forms.GroupBox grpLMC4GRP;
        private System.Windows.Forms.CheckBox chkGrp3M4;
        private System.Windows.Forms.GroupBox grpLMC3GRP;
        private System.Windows.Forms.CheckBox chkGrp2M4;
        private System.Windows.Forms.CheckBox chkGrp2M3;
        private System.Windows.Forms.GroupBox grpLMC2GRP;
        private System.Windows.Forms.CheckBox chkGrp1M4;
        private System.Windows.Forms.CheckBox chkGrp1M3;
        private System.Windows.Forms.CheckBox chkGrp1M2;
        private SliderControl slPositionRange;
        private SliderControl slPositionP;
        private SliderControl slPositionD;
        private SliderControl slPositionPreScaler;
        private SliderControl slPositionI;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox pbLD64m1d;
        private System.Windows.Forms.PictureBox pbLD62m2d;
        private System.Windows.Forms.PictureBox pbLD63d;
        private System.Windows.Forms.PictureBox pbLD2;
        private System.Windows.Forms.PictureBox pbLM21d;
        private System.Windows.Forms.PictureBox pbLM42m1d;
        private System.Windows.Forms.RadioButton rbLD2;
        private System.Windows.Forms.RadioButton rbLM42m1d;
        private System.Windows.Forms.RadioButton rbLM21d;
        private System.Windows.Forms.RadioButton rbLD63d;
        private System.Windows.Forms.RadioButton rbLD62m2d;
        private System.Windows.Forms.RadioButton rbLD64m1d;
        private System.Windows.Forms.GroupBox grpAnalog;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.RadioButton rbLMC4CH;
        private System.Windows.Forms.RadioButton rbLMC3CH;
        private System.Windows.Forms.RadioButton rbLMC2CH;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.RadioButton rbLM42d;
        private System.Windows.Forms.PictureBox pbLM42d;
        private System.Windows.Forms.RadioButton rbLMC1CH;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.Label lblLM42dGroup;
        private System.Windows.Forms.Label lblLM42m1dGroup;
        private System.Windows.Forms.Label lblLM21dGroup;
        private System.Windows.Forms.RadioButton rbNoAnalog;
        private System.Windows.Forms.RadioButton rbNodigital;
        private ImageList imageList1;
        /// <summary>
        /// Its visibility is the value of MotorSpecific.
        /// </summary>
        private Panel numberPanel;
        private Label lblGrouWarning;
        private Button btnResetPosition;
    }
}
