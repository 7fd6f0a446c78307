/*
 * Partial WinForms wizard class that walks a user through configuring a multi-motor controller,
 * whose settings are read and written as named registers on _Device. Setting
 * CurrentTabConfiguration turns a bitmask into WizardMap, the ordered list of steps, and rebuilds
 * the visible tab pages to match. NextStep and PreviousStep then move through that list, so the
 * map has to be built before they give useful answers. Live device status arrives through
 * write-only properties, each copying its value to eight SimpleUpDown controls and, for motor
 * currents, to reference-mode labels. The hub section builds port radio buttons from a bitmask,
 * and checking one writes its port number back to the device.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using CommonLicense;
using System.Windows.Forms.DataVisualization.Charting;

namespace RemoteHandler
{
    public partial class WizardForm : Form
    {
        /// <summary>
        /// Shown in lblRefmodeInfo by the SystemMode setter while the device reports reference mode
        /// and the reference-mode step is current.
        /// </summary>
        const string INFO_REFERENCE_RUN = "Reference run";
        /// <summary>
        /// Shown in lblRefmodeInfo, on a green background, once the device reports position mode
        /// while the reference-mode step is still current.
        /// </summary>
        const string INFO_REFERENCE_DONE = "Reference done";
        /// <summary>
        /// Backing field of License, kept so the logo can be taken from it.
        /// </summary>
        LTCLicense _License;
        /// <summary>
        /// Register-addressed device: indexing it with a dotted path such as
        /// "MotorDrive.Motor1.InvertDriveDirection" gives a register whose Value is read and
        /// written as a ushort.
        /// </summary>
        Device _Device;
        System.Windows.Forms.Timer _MaskTimer;
        /// <summary>
        /// Snapshot filled by UpdateDirectionCache: index 0 holds Motor1 and index 3 holds Motor4.
        /// </summary>
        List<ushort> _InvertDriveDirection;
        List<ushort> _InvertSenseDirection;
        LevelViewer _LevelForm;

        /// <summary>
        /// The setter keeps the window caption and the lblTitle header in step; the getter reads
        /// only the caption.
        /// </summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; lblTitle.Text = value; }
        }

        /// <summary>
        /// The setter reads value.HasImage at once, so it needs a license object rather than null.
        /// </summary>
        public LTCLicense License
        {
            get { return _License; }
            set
            {
                _License = value;
                // The logo is replaced only when the license carries an image; otherwise appLogo
                // keeps the image it already had.
                if (value.HasImage)
                    appLogo.Image = value.LogoImage;
            }
        }

        List<LTCDevice.Register> _Tablefields;
        List<NumericUpDownField> _TablefieldsControl;
        List<SliderControl> _PIDs;
        /// <summary>
        /// Every wizard page. CurrentTabConfiguration removes all of them and reinserts only those
        /// whose Tag names a step in WizardMap, so each page here needs a Tag equal to a
        /// WizardSteps member name.
        /// </summary>
        List<TabPage> _Tabpages;

        Label label1;
        PictureBox pictureBox2;
        NumericUpDown nudMotorControlLoopCount;
        RadioButton rbNoLimitSwitch;
        GroupBox groupBox1;
        RadioButton rbMiddleSwitch;
        RadioButton rbLimitSwitch;
        GroupBox groupBox2;
        GroupBox groupBox3;
        NumericUpDown nudMaxTravel;
        Label label2;
        Button btnMoveALittleBit;
        GroupBox grpDirections;
        RadioButton rbDirectionUp;
        RadioButton rbDirectionDown;
        Label label4;
        GroupBox groupBox5;
        NumericUpDown nudStartHeight;
        Button btnCurrentControlUp;
        Button btnCurrentControlDown;
        GroupBox groupBox6;
        NumericUpDown nudEndHeight;
        TabControl mainTab;
        TabPage tabPage1;
        TabPage tabPage2;
        TabPage tabPage3;
        TabPage tabPage4;
        Button btnNext;
        PictureBox pictureBox5;
        Label lblTitle;
        Label label6;
        PictureBox pictureBox6;
        Button btnCancel;
        PictureBox pictureBox1;
        PictureBox pictureBox3;
        PictureBox pictureBox4;
        Button btnReferenceMode;
        Button btnPrev;
        TabPage tabPage5;
        TabPage advtabPage6;
        Panel tablespecificationPanel;
        Label label8;
        PictureBox pictureBox7;
        Label label9;
        PictureBox pictureBox8;
        Panel panel1;
        SliderControl slspeedP;
        SliderControl slspeedPreScaler;
        SliderControl slspeedI;
        SliderControl slspeedD;
        SliderControl slpositionP;
        SliderControl slpositionPreScaler;
        SliderControl slpositionD;
        TabPage tabFinished;
        Button btnFinish;
        Button btnSave;
        Label label11;
        PictureBox pictureBox9;
        Label label12;
        NumericUpDown nudMiddleSwitchPosition;
        Panel mswitchPanel;
        TabPage tabStart;
        Label label13;
        Label label14;
        PictureBox pictureBox10;
        Panel panel2;
        Button btnRestoreAll;
        TabPage tabPage9;
        Panel genericSettingsPanel;
        Label label15;
        PictureBox pictureBox11;
        TabPage advtabPage1;
        Panel i2tSettingPanel;
        Label label16;
        PictureBox pictureBox12;
        TabPage advtabPage3;
        Panel collisionSettingPanel;
        Label label18;
        PictureBox pictureBox14;
        TabPage tabPage10;
        Panel userSettingPanel;
        Label label19;
        PictureBox pictureBox15;
        TabPage advtabPage5;
        Panel errorSettingPanel;
        Label label20;
        PictureBox pictureBox16;
        RadioButton rbOptimize;
        RadioButton rbStartNew;
        Label label21;
        CheckBox chkSyncedPWM;
        CheckBox chkOptosense;
        CheckBox chkBluetooth;
        CheckBox chkGyroSense;
        SimpleUpDown simpleUpDown1;
        SimpleUpDown simpleUpDown2;
        SimpleUpDown simpleUpDown3;
        SimpleUpDown simpleUpDown5;
        SimpleUpDown simpleUpDown6;
        SimpleUpDown simpleUpDown7;
        SimpleUpDown simpleUpDown8;
        GroupBox groupBox4;
        Button btnSaveTofile;
        Label label23;
        Label label3;
        Label label7;
        Label label24;
        Label label25;
        Label label27;
        Label label28;
        Label label22;
        Label label29;
        Label label30;
        Label label31;
        Label label34;
        Label label32;
        Button btnSound;
        TabPage tabWifi;
        CheckBox chkWifi2;
        Label label26;
        PictureBox pictureBox13;
        RadioButton rbDHCP;
        RadioButton rbStaticIP;
        Label label17;
        TextBox txtIPAddress;
        GroupBox grpStatiIPSettings;
        Label label37;
        TextBox txtGateWay;
        Label label36;
        TextBox txtNetMask;
        GroupBox groupBox9;
        Label labelpsk;
        TextBox txtPSK;
        Label label38;
        TextBox txtSSID;
        NumericUpDown nudServicePort;
        CheckBox chkWifi;
        GroupBox groupBox11;
        GroupBox groupBox10;
        Label label39;
        TextBox txtDHCPGateWay;
        Label label41;
        TextBox txtDHCPNetMask;
        Label label42;
        TextBox txtDHCPIP;
        Button btnApplyWifi;
        GroupBox groupBox8;
        Label label40;
        NumericUpDown nudHeightOffset;
        Label lblSumTravel;
        Label lblLimitSwSum;
        GroupBox groupBox12;
        RadioButton rbLowCurrent;
        RadioButton rbHighCurrent;
        RadioButton rbMidCurrent;
        Label label43;
        Label lblRefmodeInfo;
        NumericUpDown nudTransmissionRatio;
        Label label47;
        Label label46;
        Label label45;
        Label lblGyroZ;
        Label lblGyroY;
        Label lblGyroX;
        Label label44;
        Label label49;
        Label label50;
        Label lblOCM2;
        Label lblOCM1;
        Label label54;
        Label label51;
        SliderControl slPositionRange;
        SliderControl slSpeedRange;
        SliderControl slcurrentP;
        SliderControl slcurrentD;
        SliderControl slcurrentI;
        SliderControl slcurrentPreScaler;
        SliderControl slpositionI;
        PictureBox appLogo;
        Button btnResetPosition;
        Button btnViewLevels;
        Button btnAutoSet;
        TabPage tabAdmin;
        Label label53;
        Label label52;
        PictureBox pictureBox18;
        Panel panelAccessControl;
        Label label5;
        Label lblOCM4;
        Label label48;
        Label lblOCM3;
        Button btnRestart;
        GroupBox groupBox14;
        RadioButton rbInvertDrive;
        RadioButton rbNoInvertDrive;
        GroupBox groupBox13;
        RadioButton rbInvertSense;
        RadioButton rbNoInvertSense;
        Button btnSave2;
        Panel referenceModepanel;
        Label lblrefCurrentM1;
        Label label10;
        Label label55;
        Label label56;
        Label label57;
        Label lblrefCurrentM4;
        Label lblrefCurrentM3;
        Label lblrefCurrentM2;
        TabPage tabSafety;
        Label label59;
        Label label58;
        Panel panelSafety;
        PictureBox pictureBox17;
        SimpleUpDown simpleUpDown4;
        Label lblAnalogInputLevel;
        Label label60;
        Label lblAnalogInputState;
        Label label62;
        Label lblSafetyNotSupported;
        Label lblDeviceInfo;
        GroupBox grpControllerName;
        Label label63;
        TextBox txtControllerName;
        GroupBox grpBTTools;
        Button btnBTStuff;
        ComboBox cmbBTCommands;
        GroupBox groupBox7;
        RadioButton rbRefRunBoth;
        RadioButton rbRefRunUp;
        RadioButton rbRefRunDown;
        Label lblOEMTitle;
        RadioButton rbRefRunBothOnce;
        RadioButton rbCurrSwitch;
        Label label66;
        Label label33;
        Label lblTiltY;
        Label label64;
        Label lblTiltX;
        Label lblComError;
        CheckBox chkReferenceMenu;
        PictureBox pictureBox19;
        Panel panelHub;
        Label label61;
        GroupBox grpHubPorts;
        Panel currentPIDPanel;
        Label label65;
        NumericUpDown nudTMRHeight;
        Label label35;
        GroupBox groupBox15;
        CheckBox chkRefMode4;
        CheckBox chkRefMode2;
        CheckBox chkRefMode1;

        #region Wizard Mapping
        /// <summary>
        /// Step that follows _CurrentStep in WizardMap, found by a linear search of the map.
        /// </summary>
        WizardSteps NextStep
        {
            get
            {
                for (int i = 0; i < WizardMap.Count; i++)
                {
                    if (WizardMap[i] == _CurrentStep)
                    {
                        // The last entry of the map is normally Finish itself, so moving forward
                        // from the end stays on Finish.
                        if (i == WizardMap.Count - 1)
                        {
                            return WizardSteps.Finish;
                        }
                        return WizardMap[i + 1];
                    }
                }
                // Reached when _CurrentStep is not in the map, for example when the map is empty.
                // Navigation then falls back to the Basic step.
                return WizardSteps.Basic;
            }
        }
        /// <summary>
        /// Write-only: turns a raw logic-state code into display text and pushes it to all eight
        /// status controls.
        /// </summary>
        public ushort LogicState
        {
            set
            {
                // Formatting the number and parsing it back gives the same value. The enum cast
                // also accepts codes with no matching member, and those pass through as plain
                // numbers.
                var state = (Device.LogicStates)(ushort.Parse(value.ToString()));
                var description = EnumDescriptionTypeConverter.GetEnumDescription(state);
                // In the error state the generic description is replaced by the formatted value of
                // the SystemStatus.ErrorType register, so the controls show which error occurred.
                if ((state == Device.LogicStates.Error))
                {
                    description = Device.GetNiceValue(_Device["SystemStatus.ErrorType"]);
                }
                // The same text goes to every SimpleUpDown so that each of them shows the current
                // state.
                simpleUpDown1.State = description;
                simpleUpDown2.State = description;
                simpleUpDown3.State = description;
                simpleUpDown4.State = description;
                simpleUpDown5.State = description;
                simpleUpDown6.State = description;
                simpleUpDown7.State = description;
                simpleUpDown8.State = description;
            }
        }
        /// <summary>
        /// Write-only: shows the system-mode description on all eight status controls and drives
        /// the reference-run banner.
        /// </summary>
        public ushort SystemMode
        {
            set
            {
                var mode = (Device.SystemModes)ushort.Parse(value.ToString());
                var description = EnumDescriptionTypeConverter.GetEnumDescription(mode);
                simpleUpDown1.Mode = description;
                simpleUpDown2.Mode = description;
                simpleUpDown3.Mode = description;
                simpleUpDown4.Mode = description;
                simpleUpDown5.Mode = description;
                simpleUpDown6.Mode = description;
                simpleUpDown7.Mode = description;
                simpleUpDown8.Mode = description;
                // The banner changes only while the reference-mode step is current. Any other mode
                // or step leaves lblRefmodeInfo as it was last set, so a "Reference done" banner
                // stays visible until it is changed elsewhere.
                if ((mode == Device.SystemModes.ReferenceMode) && (CurrentStep == WizardSteps.ReferenceMode))
                { 
                    lblRefmodeInfo.Visible = true;                    
                    lblRefmodeInfo.Text = INFO_REFERENCE_RUN;
                    lblRefmodeInfo.BackColor = Color.OrangeRed;
                    lblRefmodeInfo.ForeColor = Color.White;
                }
                else
                    if ((mode == Device.SystemModes.PositionMode) && (CurrentStep == WizardSteps.ReferenceMode))
                    {                        
                        lblRefmodeInfo.Visible = true;
                        lblRefmodeInfo.Text = INFO_REFERENCE_DONE;
                        lblRefmodeInfo.BackColor = Color.Green;
                        lblRefmodeInfo.ForeColor = Color.White;
                    }
            }
        }

        #endregion

        /// <summary>
        /// Caches the drive and sense inversion flags of all four motors from eight register reads.
        /// The lists are new snapshots, so they match the device only as of the last call.
        /// </summary>
        private void UpdateDirectionCache()
        {
            _InvertDriveDirection = new List<ushort> { _Device["MotorDrive.Motor1.InvertDriveDirection"].Value,
                                                   _Device["MotorDrive.Motor2.InvertDriveDirection"].Value,
                                                   _Device["MotorDrive.Motor3.InvertDriveDirection"].Value,
                                                   _Device["MotorDrive.Motor4.InvertDriveDirection"].Value };

            _InvertSenseDirection = new List<ushort> { _Device["MotorDrive.Motor1.InvertSenseDirection"].Value,
                                                   _Device["MotorDrive.Motor2.InvertSenseDirection"].Value,
                                                   _Device["MotorDrive.Motor3.InvertSenseDirection"].Value,
                                                   _Device["MotorDrive.Motor4.InvertSenseDirection"].Value };
        }

        /// <summary>
        /// Write-only bitmask of usable hub ports: bit i enables the radio button for port i, for
        /// ports 0 to 5.
        /// </summary>
        int HubConfigs
        {
            set
            {
                int ypos = 23;
                // The old buttons are dropped first, so setting the value again does not stack a
                // second set of six.
                grpHubPorts.Controls.Clear();
                for (int i = 0; i < 6; i++)
                {
                    var rb = new RadioButton();
                    rb.Text = "Port " + i.ToString() + ". ";
                    // The port matching SelfDescriptor.ConfigIndex starts checked. Checked is set
                    // before the handler is attached, so building the list writes nothing to the
                    // device.
                    rb.Checked = _Device["SelfDescriptor.ConfigIndex"].Value == i;
                    rb.CheckedChanged += Rb_CheckedChanged;
                    rb.Tag = i;
                    // Example: value 5 (binary 101) enables Port 0 and Port 2 and greys out ports
                    // 1, 3, 4 and 5. Bits above bit 5 are ignored.
                    rb.Enabled = ((value & (1 << i)) == (1 << i)) ? true : false;
                    // Buttons are stacked 23 pixels apart from y = 23, so port 5 sits at y = 138.
                    rb.Location = new System.Drawing.Point(5, ypos);
                    grpHubPorts.Controls.Add(rb);
                    ypos += 23;
                }
            }
        }

        /// <summary>
        /// Writes the Tag port number of the button that raised the event into
        /// SystemControl.MagicInput. It does not look at rb.Checked, so it runs for the button
        /// losing the check as well as the one gaining it, and each call writes that button's own
        /// port.
        /// </summary>
        private void Rb_CheckedChanged(object sender, EventArgs e)
        {
            var rb = sender as RadioButton;
            ushort hubport = ushort.Parse(rb.Tag.ToString());
            _Device["SystemControl.MagicInput"].Value = hubport;
        }


        /// <summary>
        /// The hub flag is stored as panelHub's visibility. In WinForms, Visible reads false while
        /// any parent is hidden, so the getter can return false even after true was set.
        /// </summary>
        bool IsHub
        {
            get { return panelHub.Visible; }
            set { panelHub.Visible = value; }
        }
        /// <summary>
        /// Step before _CurrentStep in WizardMap, used for the Back button.
        /// </summary>
        WizardSteps PreviousStep
        {
            get
            {
                if (_CurrentStep == WizardSteps.Finish)
                {
                    // Finish is appended last when the map is built, so the entry before it is the
                    // final real step. This needs at least two entries in the map.
                    return WizardMap[WizardMap.Count - 2];
                }
                else
                {
                    // Searches from the end down to index 1. A match at index i returns the entry
                    // at i - 1.
                    for (int i = WizardMap.Count - 1; i > 0; i--)
                    {
                        if (WizardMap[i] == _CurrentStep)
                        {
                            if (i == 0)
                            {
                                return WizardSteps.Start;
                            }
                            return WizardMap[i - 1];
                        }
                    }
                    // Reached when the current step is the first entry or is not in the map; going
                    // back from there leads to Start.
                    return WizardSteps.Start;
                }
            }
        }

        /// <summary>
        /// Raw path counts per unit of path length, rounded to two decimals. Example: PathRaw 1500
        /// and PathLength 400 give 3.75.
        /// </summary>
        double TransmissionRatio
        {
            get
            {
                // A zero length gives 0. Double division would otherwise produce Infinity or NaN
                // rather than an exception.
                if(_Device["NormalModeSettings.PathLength"].Value == 0)
                    return 0;
                return Math.Round((double)_Device["NormalModeSettings.PathRaw"].Value/ (double)_Device["NormalModeSettings.PathLength"].Value,2);
            }
        }

        /// <summary>
        /// True when MotorControlLoopCount is 1. Because &amp;&amp; binds tighter than ||, it is
        /// also true when the loop count is 2, MaxMotorCount is 4 and FirmwareVersion is not below
        /// 40123.
        /// </summary>
        bool SyncedVisible
        {
            get
            {
                return (_Device["GenericSettings.MotorControlLoopCount"].Value == 1) ||
                        (_Device["GenericSettings.MotorControlLoopCount"].Value == 2) &&
                        (_Device["SelfDescriptor.MaxMotorCount"].Value == 4  && !(_Device["SelfDescriptor.FirmwareVersion"].Value < 40123));
            }
        }

        /// <summary>
        /// Tabs may be picked freely when optimising or when a non-zero page mask is active.
        /// </summary>
        bool CanSelectTab
        {
            get { return rbOptimize.Checked || _CurrentTabConfiguration != 0; }
        }

        /// <summary>
        /// Bitmask of WizardSteps values that selects which wizard steps and tab pages exist. Both
        /// 0 and 0xFFFF keep every step.
        /// </summary>
        int CurrentTabConfiguration
        {
            get { return _CurrentTabConfiguration; }
            set
            {
                // Optimise mode is shown only for a real subset mask. A mask of 0 or 0xFFFF, which
                // both mean every step, selects "start new" instead.
                rbOptimize.Checked = (value != 0) && (value != 0xFFFF);
                _CurrentTabConfiguration = value;
                _PageVisibility = value;
                // Both tab handlers are detached while pages are removed and reinserted, so the
                // rebuild does not fire selection logic on pages that are half restored.
                mainTab.SelectedIndexChanged -= wizardTab_SelectedIndexChanged;
                mainTab.Selecting -= wizardTab_Selecting;
                // Every page is removed, including ones that will come back, so the reinsertion
                // order is decided only by _Tabpages.
                foreach (var page in _Tabpages)
                {
                    mainTab.TabPages.Remove(page);
                }
                WizardMap.Clear();
                foreach (WizardSteps step in WizardMapOrder)
                {
                    if (step == WizardSteps.Finish)
                        continue;
                    else
                    {
                        // A step is kept when all of its bits are in the mask, or when the mask is
                        // 0 or 0xFFFF. Example: with mask 6, a step valued 4 is kept because 6 & 4
                        // == 4, while a step valued 12 is dropped because 6 & 12 == 4.
                        if (!(((_CurrentTabConfiguration & (int)step) != (int)step) && (_CurrentTabConfiguration != 0)) || (_CurrentTabConfiguration == 0xFFFF))
                            WizardMap.Add(step);
                    }
                }
                // Finish is skipped in the loop and always appended here, so it is always the last
                // entry. NextStep and PreviousStep both rely on that.
                WizardMap.Add(WizardSteps.Finish);
                int indexInsert = 0;
                // Pages go back in _Tabpages order, not WizardMapOrder order. Enum.Parse throws if
                // a Tag does not name a WizardSteps member.
                foreach (var tabpage in _Tabpages)
                {
                    var tag = tabpage.Tag.ToString();
                    var step = (WizardSteps)Enum.Parse(typeof(WizardSteps), tag);
                    if (WizardMap.Contains(step))
                        mainTab.TabPages.Insert(indexInsert++, tabpage);
                }

                // At least one page must have been reinserted, otherwise indexing TabPages[0]
                // throws. The last page is selected first so that the first one is shown by a real
                // change of selection (Mono leaves a reinserted page hidden otherwise).
                mainTab.SelectedIndex = mainTab.TabPages.Count - 1;
                mainTab.SelectedTab = mainTab.TabPages[0];
                mainTab.SelectedIndexChanged += wizardTab_SelectedIndexChanged;
                mainTab.Selecting += wizardTab_Selecting;
                // _CurrentTabConfiguration is written again after the selection changes, so the
                // final value is the new mask even if a selection handler changed it.
                _CurrentTabConfiguration = value;
            }
        }
        #region Safety section UI update
        /// <summary>
        /// Each live status value is copied to all eight SimpleUpDown controls, so that whichever
        /// one is on screen shows the same reading.
        /// </summary>
        public ushort Position
        {
            set
            {
                simpleUpDown1.Position = value;
                simpleUpDown2.Position = value;
                simpleUpDown3.Position = value;
                simpleUpDown4.Position = value;
                simpleUpDown5.Position = value;
                simpleUpDown6.Position = value;
                simpleUpDown7.Position = value;
                simpleUpDown8.Position = value;
            }
        }
        /// <summary>
        /// Power of motor 1. PowerM2 to PowerM4 follow the same pattern for the other motors.
        /// </summary>
        public ushort PowerM1
        {
            set
            {
                simpleUpDown1.PowerM1 = value;
                simpleUpDown2.PowerM1 = value;
                simpleUpDown3.PowerM1 = value;
                simpleUpDown4.PowerM1 = value;
                simpleUpDown5.PowerM1 = value;
                simpleUpDown6.PowerM1 = value;
                simpleUpDown7.PowerM1 = value;
                simpleUpDown8.PowerM1 = value;
            }
        }
        public ushort PowerM2
        {
            set
            {
                simpleUpDown1.PowerM2 = value;
                simpleUpDown2.PowerM2 = value;
                simpleUpDown3.PowerM2 = value;
                simpleUpDown4.PowerM2 = value;
                simpleUpDown5.PowerM2 = value;
                simpleUpDown6.PowerM2 = value;
                simpleUpDown7.PowerM2 = value;
                simpleUpDown8.PowerM2 = value;
            }
        }
        public ushort PowerM3
        {
            set
            {
                simpleUpDown1.PowerM3 = value;
                simpleUpDown2.PowerM3 = value;
                simpleUpDown3.PowerM3 = value;
                simpleUpDown4.PowerM3 = value;
                simpleUpDown5.PowerM3 = value;
                simpleUpDown6.PowerM3 = value;
                simpleUpDown7.PowerM3 = value;
                simpleUpDown8.PowerM3 = value;
            }
        }
        public ushort PowerM4
        {
            set
            {
                simpleUpDown1.PowerM4 = value;
                simpleUpDown2.PowerM4 = value;
                simpleUpDown3.PowerM4 = value;
                simpleUpDown4.PowerM4 = value;
                simpleUpDown5.PowerM4 = value;
                simpleUpDown6.PowerM4 = value;
                simpleUpDown7.PowerM4 = value;
                simpleUpDown8.PowerM4 = value;
            }
        }
        /// <summary>
        /// Current of motor 1, also shown on the reference-mode panel as a whole number followed by
        /// " mA". CurrentM2 to CurrentM4 do the same for their own labels.
        /// </summary>
        public ushort CurrentM1
        {
            set
            {
                simpleUpDown1.CurrentM1 = value;
                simpleUpDown2.CurrentM1 = value;
                simpleUpDown3.CurrentM1 = value;
                simpleUpDown4.CurrentM1 = value;
                simpleUpDown5.CurrentM1 = value;
                simpleUpDown6.CurrentM1 = value;
                simpleUpDown7.CurrentM1 = value;
                simpleUpDown8.CurrentM1 = value;
                lblrefCurrentM1.Text = value.ToString() + " mA";               
            }
        }
        public ushort CurrentM2
        {
            set
            {
                simpleUpDown1.CurrentM2 = value;
                simpleUpDown2.CurrentM2 = value;
                simpleUpDown3.CurrentM2 = value;
                simpleUpDown4.CurrentM2 = value;
                simpleUpDown5.CurrentM2 = value;
                simpleUpDown6.CurrentM2 = value;
                simpleUpDown7.CurrentM2 = value;
                simpleUpDown8.CurrentM2 = value;
                lblrefCurrentM2.Text = value.ToString() + " mA";
            }
        }
        public ushort CurrentM3
        {
            set
            {
                simpleUpDown1.CurrentM3 = value;
                simpleUpDown2.CurrentM3 = value;
                simpleUpDown3.CurrentM3 = value;
                simpleUpDown4.CurrentM3 = value;
                simpleUpDown5.CurrentM3 = value;
                simpleUpDown6.CurrentM3 = value;
                simpleUpDown7.CurrentM3 = value;
                simpleUpDown8.CurrentM3 = value;
                lblrefCurrentM3.Text = value.ToString() + " mA";
            }
        }
        public ushort CurrentM4
        {
            set
            {
                simpleUpDown1.CurrentM4 = value;
                simpleUpDown2.CurrentM4 = value;
                simpleUpDown3.CurrentM4 = value;
                simpleUpDown4.CurrentM4 = value;
                simpleUpDown5.CurrentM4 = value;
                simpleUpDown6.CurrentM4 = value;
                simpleUpDown7.CurrentM4 = value;
                simpleUpDown8.CurrentM4 = value;
                lblrefCurrentM4.Text = value.ToString() + " mA";
            }
        }
        /// <summary>
        /// Speed of motor 1, passed on as a double without rounding. SpeedM2 to SpeedM4 follow the
        /// same pattern.
        /// </summary>
        public double SpeedM1
        {
            set
            {
                simpleUpDown1.SpeedM1 = value;
                simpleUpDown2.SpeedM1 = value;
                simpleUpDown3.SpeedM1 = value;
                simpleUpDown4.SpeedM1 = value;
                simpleUpDown5.SpeedM1 = value;
                simpleUpDown6.SpeedM1 = value;
                simpleUpDown7.SpeedM1 = value;
                simpleUpDown8.SpeedM1 = value;
            }
        }
        public double SpeedM2
        {
            set
            {
                simpleUpDown1.SpeedM2 = value;
                simpleUpDown2.SpeedM2 = value;
                simpleUpDown3.SpeedM2 = value;
                simpleUpDown4.SpeedM2 = value;
                simpleUpDown5.SpeedM2 = value;
                simpleUpDown6.SpeedM2 = value;
                simpleUpDown7.SpeedM2 = value;
                simpleUpDown8.SpeedM2 = value;
            }
        }
        public double SpeedM3
        {
            set
            {
                simpleUpDown1.SpeedM3 = value;
                simpleUpDown2.SpeedM3 = value;
                simpleUpDown3.SpeedM3 = value;
                simpleUpDown4.SpeedM3 = value;
                simpleUpDown5.SpeedM3 = value;
                simpleUpDown6.SpeedM3 = value;
                simpleUpDown7.SpeedM3 = value;
                simpleUpDown8.SpeedM3 = value;
            }
        }
        public double SpeedM4
        {
            set
            {
                simpleUpDown1.SpeedM4 = value;
                simpleUpDown2.SpeedM4 = value;
                simpleUpDown3.SpeedM4 = value;
                simpleUpDown4.SpeedM4 = value;
                simpleUpDown5.SpeedM4 = value;
                simpleUpDown6.SpeedM4 = value;
                simpleUpDown7.SpeedM4 = value;
                simpleUpDown8.SpeedM4 = value;
            }
        }
        /// <summary>
        /// I2t value of motor 1, copied to each control unchanged. I2tM2 to I2tM4 do the same for
        /// the other motors.
        /// </summary>
        public ushort I2tM1
        {
            set
            {
                simpleUpDown1.I2tM1 = value;
                simpleUpDown2.I2tM1 = value;
                simpleUpDown3.I2tM1 = value;
                simpleUpDown4.I2tM1 = value;
                simpleUpDown5.I2tM1 = value;
                simpleUpDown6.I2tM1 = value;
                simpleUpDown7.I2tM1 = value;
                simpleUpDown8.I2tM1 = value;
            }
        }
        public ushort I2tM2
        {
            set
            {
                simpleUpDown1.I2tM2 = value;
                simpleUpDown2.I2tM2 = value;
                simpleUpDown3.I2tM2 = value;
                simpleUpDown4.I2tM2 = value;
                simpleUpDown5.I2tM2 = value;
                simpleUpDown6.I2tM2 = value;
                simpleUpDown7.I2tM2 = value;
                simpleUpDown8.I2tM2 = value;
            }
        }
        public ushort I2tM3
        {
            set
            {
                simpleUpDown1.I2tM3 = value;
                simpleUpDown2.I2tM3 = value;
                simpleUpDown3.I2tM3 = value;
                simpleUpDown4.I2tM3 = value;
                simpleUpDown5.I2tM3 = value;
                simpleUpDown6.I2tM3 = value;
                simpleUpDown7.I2tM3 = value;
                simpleUpDown8.I2tM3 = value;
            }
        }
        public ushort I2tM4
        {
            set
            {
                simpleUpDown1.I2tM4 = value;
                simpleUpDown2.I2tM4 = value;
                simpleUpDown3.I2tM4 = value;
                simpleUpDown4.I2tM4 = value;
                simpleUpDown5.I2tM4 = value;
                simpleUpDown6.I2tM4 = value;
                simpleUpDown7.I2tM4 = value;
                simpleUpDown8.I2tM4 = value;
            }
        }
        /// <summary>
        /// I2tPS value, copied unchanged to all eight controls in the same way as the per-motor I2t
        /// values.
        /// </summary>
        public ushort I2tPS
        {
            set
            {
                simpleUpDown1.I2tPS = value;
                simpleUpDown2.I2tPS = value;
                simpleUpDown3.I2tPS = value;
                simpleUpDown4.I2tPS = value;
                simpleUpDown5.I2tPS = value;
                simpleUpDown6.I2tPS = value;
                simpleUpDown7.I2tPS = value;
                simpleUpDown8.I2tPS = value;
            }
        }
        #endregion
    }
}
