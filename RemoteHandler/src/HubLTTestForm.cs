/*
 * Shows one Device in a window that runs a repeating up/down test cycle and reports its state.
 * Five numeric fields write test settings to device registers, a toggle button sends the hub
 * command, and a press-and-hold button drives reference mode. Register changes arrive through
 * RegisterChanged, possibly off the UI thread, and MyBeginInvoke carries them to the labels, the
 * input fields and a 4×6 grid of per-port motor values. Setting WizardDevice subscribes to the
 * device and builds the grid, Load then fires every register again once the window handle exists,
 * and Shown names the grid rows.
 */
using static RemoteHandler.LTCDevice;
using RemoteHandler.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RemoteHandler {
    /// <summary>
    /// Test window bound to one Device. WizardDevice must be set before the form loads, because
    /// Load reads _Device and the grid is built from the setter.
    /// </summary>
    public class HubLTTestForm : Form {

        /// <summary>
        /// Backing table for the grid: six columns, one per port, and four rows of Device.DataCell
        /// objects, each wrapping one motor register.
        /// </summary>
        private DataTable _DtMotor = new DataTable();
        /// <summary>
        /// Set only through WizardDevice. Load, FormClosed and every handler dereference it without
        /// a null check, so the form needs a non-null device before it loads.
        /// </summary>
        private Device _Device;
        private System.ComponentModel.IContainer components = null;

        private NumericUpDownField nudFBottomPosition;
        private Label lblDeviceInfo;
        private Label lblComError;
        private PictureBox appLogo;
        private PictureBox pictureBox2;
        private PictureBox pictureBox5;
        private Label lblTitle;
        private NumericUpDownField nudFTopPosition;
        private NumericUpDownField nudFBottomWaitTime;
        private NumericUpDownField nudFTopWaitTime;
        private Label label11;
        private Label lblPosition;
        private Label label1;
        private Label lblTotalCycleCount;
        private Button btnCancel;
        private Label lblOEMTitle;
        private NumericUpDownField nudFPosMaring;
        private CheckBox btnRun;
        private Label lblRefmodeInfo;
        private Button btnReferenceMode;
        private DataGridView dataGridView2;
        private Label lblState;
        private Label lblTimer;

        /// <summary>
        /// Write-only switch for the run button's look. Going to stopped shows the reference button
        /// again but leaves lblRefmodeInfo as it was.
        /// </summary>
        private bool Run {
            set {
                if (value) {
                    btnRun.Text = "Stop";
                    btnRun.BackColor = System.Drawing.Color.Red;
                    lblRefmodeInfo.Visible = false;
                    btnReferenceMode.Visible = false;
                }
                else {
                    btnRun.Text = "Start";
                    btnRun.BackColor = System.Drawing.Color.Green;
                    btnReferenceMode.Visible = true;
                }
            }
        }
        /// <summary>
        /// Must be given a non-null device once per form instance. A second call adds the same
        /// column names to _DtMotor again, which DataTable rejects, and attaches the handlers
        /// twice.
        /// </summary>
        public Device WizardDevice {
            get { return _Device; }
            set {
                _Device = value;
                if (_Device != null) {

                    _Device.RegisterChanged += _Device_RegisterChanged;

                    // CommunicationStateChange is subscribed only when Channel exists, so
                    // Channel_CommunicationStateChange can use _Device.Channel without a null
                    // check.
                    if (_Device.Channel != null)
                        _Device.Channel.CommunicationStateChange += Channel_CommunicationStateChange;

                    // Fires RegisterChanged for every register so the labels and fields show
                    // current device values at once, not only after the next change.
                    _Device.Registers.ForEach(r => r.TriggerRegisterChanged());

                    // Runs after the handlers are attached, so the grid is built from the same
                    // device instance the events come from.
                    InitializeComponent2();
                }
            }
        }

        /// <summary>
        /// Touches a Label, so it is set only from inside a MyBeginInvoke lambda.
        /// </summary>
        private int Position {
            set { lblPosition.Text = value.ToString(); }
        }

        /// <summary>
        /// Writes both the window caption and the header label. Load reads lblTitle.Text and
        /// appends to it, so "LTC Hub Long term test" plus OEM title "X" becomes "LTC Hub Long term
        /// test - X" in both places.
        /// </summary>
        public string Title {
            get { return this.Text; }
            set { this.Text = value; this.lblTitle.Text = value; }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IAsyncResult MyBeginInvoke(Delegate method) {
            // Before the handle exists, the update is dropped rather than queued and null is
            // returned. Register events fired from the WizardDevice setter can therefore be lost,
            // which is why Load fires them again.
            if (!this.IsHandleCreated)
                return null;
            return base.BeginInvoke(method);
        }

        /// <summary>
        /// Builds only the designer layout. The grid stays empty and btnRun has no CheckedChanged
        /// handler until WizardDevice is set.
        /// </summary>
        public HubLTTestForm() {
            InitializeComponent();
        }

        private void InitializeComponent2() {
            dataGridView2.DataSource = _DtMotor;

            // Column index equals port number, so r[3] always holds a Port3 register. The indexer
            // looks registers up by their dotted name.
            _DtMotor.Columns.Add("Port 0", typeof(Device.DataCell));
            _DtMotor.Columns.Add("Port 1", typeof(Device.DataCell));
            _DtMotor.Columns.Add("Port 2", typeof(Device.DataCell));
            _DtMotor.Columns.Add("Port 3", typeof(Device.DataCell));
            _DtMotor.Columns.Add("Port 4", typeof(Device.DataCell));
            _DtMotor.Columns.Add("Port 5", typeof(Device.DataCell));

            // Sorting is turned off so a header click cannot reorder the rows that Shown labels by
            // index.
            dataGridView2.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);

            // Row order is Position, Power, PWM, Current. HubLTTestForm_Shown labels rows 0 to 3
            // by index, so both places must change together.
            var r = _DtMotor.NewRow();
            r[0] = new Device.DataCell(_Device["MotorInfo.Port0.M1.Position"]);
            r[1] = new Device.DataCell(_Device["MotorInfo.Port1.M1.Position"]);
            r[2] = new Device.DataCell(_Device["MotorInfo.Port2.M1.Position"]);
            r[3] = new Device.DataCell(_Device["MotorInfo.Port3.M1.Position"]);
            r[4] = new Device.DataCell(_Device["MotorInfo.Port4.M1.Position"]);
            r[5] = new Device.DataCell(_Device["MotorInfo.Port5.M1.Position"]);
            _DtMotor.Rows.Add(r);

            r = _DtMotor.NewRow();
            r[0] = new Device.DataCell(_Device["MotorInfo.Port0.M1.Power"]);
            r[1] = new Device.DataCell(_Device["MotorInfo.Port1.M1.Power"]);
            r[2] = new Device.DataCell(_Device["MotorInfo.Port2.M1.Power"]);
            r[3] = new Device.DataCell(_Device["MotorInfo.Port3.M1.Power"]);
            r[4] = new Device.DataCell(_Device["MotorInfo.Port4.M1.Power"]);
            r[5] = new Device.DataCell(_Device["MotorInfo.Port5.M1.Power"]);
            _DtMotor.Rows.Add(r);

            r = _DtMotor.NewRow();
            r[0] = new Device.DataCell(_Device["MotorInfo.Port0.M1.PWM"]);
            r[1] = new Device.DataCell(_Device["MotorInfo.Port1.M1.PWM"]);
            r[2] = new Device.DataCell(_Device["MotorInfo.Port2.M1.PWM"]);
            r[3] = new Device.DataCell(_Device["MotorInfo.Port3.M1.PWM"]);
            r[4] = new Device.DataCell(_Device["MotorInfo.Port4.M1.PWM"]);
            r[5] = new Device.DataCell(_Device["MotorInfo.Port5.M1.PWM"]);
            _DtMotor.Rows.Add(r);

            r = _DtMotor.NewRow();
            r[0] = new Device.DataCell(_Device["MotorInfo.Port0.M1.Current"]);
            r[1] = new Device.DataCell(_Device["MotorInfo.Port1.M1.Current"]);
            r[2] = new Device.DataCell(_Device["MotorInfo.Port2.M1.Current"]);
            r[3] = new Device.DataCell(_Device["MotorInfo.Port3.M1.Current"]);
            r[4] = new Device.DataCell(_Device["MotorInfo.Port4.M1.Current"]);
            r[5] = new Device.DataCell(_Device["MotorInfo.Port5.M1.Current"]);
            _DtMotor.Rows.Add(r);


            // Header visual styles must be off, or the header alignment set below is ignored.
            dataGridView2.EnableHeadersVisualStyles = false;
            foreach (DataGridViewRow x in dataGridView2.Rows) {
                x.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            foreach (DataGridViewColumn c in dataGridView2.Columns) {
                c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            dataGridView2.RowHeadersVisible = true;


            // Subscribed here rather than in the designer, so the handler is attached only once a
            // device is present.
            btnRun.CheckedChanged += btnRun_CheckedChanged;
        }

        private void HubLTTestForm_Load(object sender, EventArgs e) {
            // When OEM info is present, the caption, the OEM label and the logo are replaced.
            // Otherwise the designer defaults stay.
            OEMInfoHandler.Init("oeminfo.xml");
            if (OEMInfoHandler.HasOEMInfo) {
                Title = lblTitle.Text + " - " + OEMInfoHandler.Info.Title;
                lblOEMTitle.Text = OEMInfoHandler.Info.Title;
                lblOEMTitle.Visible = true;
                appLogo.Image = OEMInfoHandler.Info.LogoImage;
            }
            // Shows the device description followed by " DLL:" and the assembly version.
            lblDeviceInfo.Text = _Device.DeviceInfoText + " DLL:" + AppInfo.AssemblyVersion;
            // The window handle exists now, so the current register values can reach the controls.
            _Device.Registers.ForEach(r => r.TriggerRegisterChanged());
        }

        private void Channel_CommunicationStateChange(bool error) {
            // Device events may arrive on a non-UI thread, so control updates go through
            // MyBeginInvoke.
            MyBeginInvoke(new Action(() => { lblComError.Visible = error; }));
            if (!error) {
                // After the connection comes back, every register is reread so the display catches
                // up on anything missed while it was down.
                _Device.Channel.RefreshAll();
            }
        }

        private void _Device_RegisterChanged(object sender, Register.RegisterChangedEventArgs e) {
            // Any exception in this handler is swallowed, so it never propagates into the code
            // that raised the device event.
            try {

                // Every register change repaints the grid, because the DataCell objects in the
                // rows may read their register values when drawn.
                MyBeginInvoke(new Action(() => {
                    dataGridView2.Refresh();
                }));


                // Register names not listed here cause only the grid repaint above.
                switch (e.Name) {
                    case "SystemStatus.TestCycleCount":
                        MyBeginInvoke(new Action(() => {
                            lblTotalCycleCount.Text = e.Value.ToString();
                        }));
                        break;
                    case "SystemStatus.TestState":
                        // TestState values not listed below give an empty state text.
                        String textval = "";
                        // e.Value is compared with integer cases. Any other value, for example 10,
                        // leaves textval empty and blanks lblState.
                        switch (e.Value) {
                            // 20 and 21 both mean waiting before the up move; 40 and 41 both mean
                            // waiting before the down move.
                            case 20:
                            case 21:
                                textval = "Wait for up movement...";
                                break;
                            case 30:
                                textval = "Moveing up...";
                                break;
                            case 40:
                            case 41:
                                textval = "Wait for down movement...";
                                break;
                            case 50:
                                textval = "Moveing down...";
                                break;
                        }
                        MyBeginInvoke(new Action(() => {
                            lblState.Text = textval.ToString();
                        }));
                        break;
                    case "SystemStatus.TestStateTimer":
                        MyBeginInvoke(new Action(() => {
                            lblTimer.Text = e.Value.ToString();
                        }));
                        break;
                    case "HubConfig.TestLowPosition":
                        // These five keys match the FieldKey of the matching NumericUpDownField,
                        // so device values and inputs stay paired.
                        MyBeginInvoke(new Action(() => { nudFBottomPosition.Value = e.Value; }));
                        break;
                    case "HubConfig.TestHighPosition":
                        MyBeginInvoke(new Action(() => { nudFTopPosition.Value = e.Value; }));
                        break;
                    case "HubConfig.TestWaitLow":
                        MyBeginInvoke(new Action(() => { nudFBottomWaitTime.Value = e.Value; }));
                        break;
                    case "HubConfig.TestWaitHigh":
                        MyBeginInvoke(new Action(() => { nudFTopWaitTime.Value = e.Value; }));
                        break;
                    case "HubConfig.TestMargin":
                        MyBeginInvoke(new Action(() => { nudFPosMaring.Value = e.Value; }));
                        break;

                    case "Keyboard.PositionInfo":
                        MyBeginInvoke(new Action(() => {
                            // The Position setter runs inside the lambda, so the label write
                            // happens on the UI thread.
                            Position = e.Value;
                        }));
                        break;
                }
            }
            catch (Exception) { }
        }

        private void Field_ValueChanged(object sender, EventArgs e) {
            // The five NumericUpDownFields are the only controls wired to this handler, so the
            // cast yields a field here. Another sender would give null and fail on the next line.
            var field = sender as NumericUpDownField;
            // Negative input is sent as 0. The cast to ushort keeps only the low 16 bits, so 70000
            // is written as 4464 (70000 − 65536).
            int val = field.Value < 0 ? 0 : field.Value;

            // FieldKey selects the device register, so one handler serves all five input fields.
            _Device[field.FieldKey].Value = (ushort)val;
        }

        /// <summary>
        /// MouseDown and MouseUp form a pair. Holding the button keeps the press event active, and
        /// releasing it sends Stop.
        /// </summary>
        private void BtnReferenceMode_MouseDown(object sender, MouseEventArgs e) {
            // SystemMode is written as 0 first, then 7. Keep this order so the device always gets
            // a fresh change to 7, even if it was already in that mode.
            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.Idle;
            _Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.ReferenceMode;
            // PressEvent 6 stays set while the mouse button is held. MouseUp clears it back to 0.
            _Device["Keyboard.PressEvent"].Value = (ushort)Device.Buttons.Down;
        }

        private void BtnReferenceMode_MouseUp(object sender, MouseEventArgs e) {
            _Device["Keyboard.PressEvent"].Value = (ushort)Device.Buttons.Stop;

            // SystemMode 8 is read back after release, and only then is the reference info label
            // hidden.
            if (_Device["SystemControl.SystemMode"].Value == (ushort)Device.SystemModes.PositionMode) {
                lblRefmodeInfo.Visible = false;
            }
        }

        /// <summary>
        /// The try/catch in the register handler covers only the synchronous part. Exceptions
        /// inside the queued lambdas are raised later on the UI thread.
        /// </summary>
        private void HubLTTestForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Only RegisterChanged is detached. The CommunicationStateChange subscription from the
            // WizardDevice setter stays attached.
            _Device.RegisterChanged -= _Device_RegisterChanged;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // The form is also opened modeless, where a DialogResult alone does not close it.
            Close();
        }

        /// <summary>
        /// AutoSizeToAllHeaders widens the header column to fit the longest name, here "Current
        /// [mA]". With fewer than four rows, for example if no device was set, the indexing below
        /// throws.
        /// </summary>
        private void HubLTTestForm_Shown(object sender, EventArgs e) {
            // Row headers are named here because the grid's rows only exist once the DataSource is
            // bound and the form is shown.
            dataGridView2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridView2.Rows[0].HeaderCell.Value = "Position";
            dataGridView2.Rows[1].HeaderCell.Value = "Power [W]";
            dataGridView2.Rows[2].HeaderCell.Value = "PWM";
            dataGridView2.Rows[3].HeaderCell.Value = "Current [mA]";
        }

        /// <summary>
        /// btnRun is a CheckBox drawn as a button, so each click flips Checked and raises this
        /// handler once. The Run setter restyles the button accordingly.
        /// </summary>
        private void btnRun_CheckedChanged(object sender, EventArgs e) {
            if (!btnRun.Checked) {
                Run = false;
                // Both branches write HubCommand 5. Only the button's look differs between Start
                // and Stop.
                _Device["SystemControl.HubCommand"].Value = (ushort)Device.HubCommand.STARTLT;
            }
            else {
                Run = true;
                _Device["SystemControl.HubCommand"].Value = (ushort)Device.HubCommand.STARTLT;
            }
        }

        /// <summary>
        /// Disposes the designer container only when one was created, then lets Form disposal
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires Cancel's Click, the reference button's MouseDown and MouseUp,
        /// each field's ValueChanged, and the form's Load, Shown and FormClosed. Each field
        /// subscribes after its Value = 0 assignment, so that initial value is never written to the
        /// device. Field maxima of 100000 exceed the 16-bit register range handled in
        /// Field_ValueChanged.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            this.lblDeviceInfo = new Label();
            this.lblComError = new Label();
            this.appLogo = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.lblTitle = new Label();
            this.label11 = new Label();
            this.lblPosition = new Label();
            this.label1 = new Label();
            this.lblTotalCycleCount = new Label();
            this.btnCancel = new Button();
            this.lblOEMTitle = new Label();
            this.btnRun = new CheckBox();
            this.lblRefmodeInfo = new Label();
            this.btnReferenceMode = new Button();
            this.dataGridView2 = new DataGridView();
            this.lblState = new Label();
            this.lblTimer = new Label();
            this.nudFPosMaring = new NumericUpDownField();
            this.nudFTopWaitTime = new NumericUpDownField();
            this.nudFBottomWaitTime = new NumericUpDownField();
            this.nudFTopPosition = new NumericUpDownField();
            this.nudFBottomPosition = new NumericUpDownField();
            ((System.ComponentModel.ISupportInitialize)(this.appLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDeviceInfo
            // 
            this.lblDeviceInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblDeviceInfo.BackColor = Color.White;
            this.lblDeviceInfo.Location = new Point(572, 11);
            this.lblDeviceInfo.Name = "lblDeviceInfo";
            this.lblDeviceInfo.Size = new Size(217, 20);
            this.lblDeviceInfo.TabIndex = 45;
            this.lblDeviceInfo.Text = "DeviceInfo";
            this.lblDeviceInfo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblComError
            // 
            this.lblComError.BackColor = Color.Crimson;
            this.lblComError.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblComError.ForeColor = Color.White;
            this.lblComError.Location = new Point(244, 10);
            this.lblComError.Name = "lblComError";
            this.lblComError.Size = new Size(151, 24);
            this.lblComError.TabIndex = 49;
            this.lblComError.Text = "Connection lost!";
            this.lblComError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblComError.Visible = false;
            // 
            // appLogo
            // 
            this.appLogo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.appLogo.BackColor = Color.White;
            this.appLogo.ErrorImage = null;
            this.appLogo.Image = Resources.LI2017_fin_4c;
            this.appLogo.Location = new Point(12, 331);
            this.appLogo.Name = "appLogo";
            this.appLogo.Size = new Size(176, 114);
            this.appLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.appLogo.TabIndex = 48;
            this.appLogo.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.White;
            this.pictureBox2.Dock = DockStyle.Left;
            this.pictureBox2.Image = Resources.hub_view;
            this.pictureBox2.Location = new Point(0, 42);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(202, 415);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 46;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = Color.White;
            this.pictureBox5.Dock = DockStyle.Top;
            this.pictureBox5.Location = new Point(0, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(800, 42);
            this.pictureBox5.TabIndex = 47;
            this.pictureBox5.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.White;
            this.lblTitle.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Location = new Point(7, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(231, 30);
            this.lblTitle.TabIndex = 50;
            this.lblTitle.Text = "LTC Hub Long term test";
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label11.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new Point(221, 217);
            this.label11.Name = "label11";
            this.label11.Size = new Size(174, 15);
            this.label11.TabIndex = 57;
            this.label11.Text = "Position";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPosition
            // 
            this.lblPosition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPosition.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblPosition.Location = new Point(217, 232);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new Size(177, 40);
            this.lblPosition.TabIndex = 56;
            this.lblPosition.Text = "0";
            this.lblPosition.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(584, 217);
            this.label1.Name = "label1";
            this.label1.Size = new Size(204, 15);
            this.label1.TabIndex = 55;
            this.label1.Text = "Total cycles";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTotalCycleCount
            // 
            this.lblTotalCycleCount.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTotalCycleCount.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTotalCycleCount.Location = new Point(587, 232);
            this.lblTotalCycleCount.Name = "lblTotalCycleCount";
            this.lblTotalCycleCount.Size = new Size(201, 40);
            this.lblTotalCycleCount.TabIndex = 54;
            this.lblTotalCycleCount.Text = "0";
            this.lblTotalCycleCount.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(713, 422);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 58;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblOEMTitle
            // 
            this.lblOEMTitle.BackColor = Color.White;
            this.lblOEMTitle.Location = new Point(9, 45);
            this.lblOEMTitle.Name = "lblOEMTitle";
            this.lblOEMTitle.Size = new Size(189, 21);
            this.lblOEMTitle.TabIndex = 59;
            this.lblOEMTitle.Text = "Title";
            this.lblOEMTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOEMTitle.Visible = false;
            // 
            // btnRun
            // 
            this.btnRun.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRun.Appearance = Appearance.Button;
            this.btnRun.BackColor = Color.Green;
            this.btnRun.ForeColor = Color.White;
            this.btnRun.Location = new Point(618, 59);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(170, 45);
            this.btnRun.TabIndex = 61;
            this.btnRun.Text = "Start";
            this.btnRun.TextAlign = ContentAlignment.MiddleCenter;
            this.btnRun.UseVisualStyleBackColor = false;
            // 
            // lblRefmodeInfo
            // 
            this.lblRefmodeInfo.Location = new Point(618, 151);
            this.lblRefmodeInfo.Name = "lblRefmodeInfo";
            this.lblRefmodeInfo.Size = new Size(167, 23);
            this.lblRefmodeInfo.TabIndex = 63;
            this.lblRefmodeInfo.Text = "-";
            this.lblRefmodeInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblRefmodeInfo.Visible = false;
            // 
            // btnReferenceMode
            // 
            this.btnReferenceMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnReferenceMode.Image = Resources.arrow_down;
            this.btnReferenceMode.Location = new Point(618, 110);
            this.btnReferenceMode.Name = "btnReferenceMode";
            this.btnReferenceMode.Size = new Size(170, 38);
            this.btnReferenceMode.TabIndex = 62;
            this.btnReferenceMode.Text = "Reference";
            this.btnReferenceMode.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnReferenceMode.UseVisualStyleBackColor = true;
            this.btnReferenceMode.MouseDown += new MouseEventHandler(this.BtnReferenceMode_MouseDown);
            this.btnReferenceMode.MouseUp += new MouseEventHandler(this.BtnReferenceMode_MouseUp);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = SystemColors.Control;
            this.dataGridView2.BorderStyle = BorderStyle.None;
            this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = SystemColors.ControlLight;
            columnHeaderStyle.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.Padding = new Padding(3);
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.GridColor = SystemColors.Control;
            this.dataGridView2.Location = new Point(208, 291);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            rowHeaderStyle.ForeColor = SystemColors.ActiveCaptionText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            rowStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowStyle.BackColor = SystemColors.Control;
            rowStyle.ForeColor = SystemColors.ActiveCaptionText;
            rowStyle.Padding = new Padding(3);
            this.dataGridView2.RowsDefaultCellStyle = rowStyle;
            this.dataGridView2.ScrollBars = ScrollBars.None;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView2.Size = new Size(581, 125);
            this.dataGridView2.TabIndex = 64;
            // 
            // lblState
            // 
            this.lblState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblState.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblState.Location = new Point(400, 217);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(178, 15);
            this.lblState.TabIndex = 66;
            this.lblState.Text = "State";
            this.lblState.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTimer
            // 
            this.lblTimer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTimer.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTimer.Location = new Point(400, 232);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new Size(181, 40);
            this.lblTimer.TabIndex = 65;
            this.lblTimer.Text = "0";
            this.lblTimer.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nudFPosMaring
            // 
            this.nudFPosMaring.BackColor = SystemColors.Control;
            this.nudFPosMaring.BoldText = false;
            this.nudFPosMaring.DecimalValue = 0D;
            this.nudFPosMaring.DefaultValue = 1D;
            this.nudFPosMaring.DoubleValue = 0D;
            this.nudFPosMaring.FieldKey = "HubConfig.TestMargin";
            this.nudFPosMaring.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.nudFPosMaring.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFPosMaring.Label = "Position margin";
            this.nudFPosMaring.Location = new Point(217, 171);
            this.nudFPosMaring.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudFPosMaring.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFPosMaring.Name = "nudFPosMaring";
            this.nudFPosMaring.Offset = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFPosMaring.Ratio = 1D;
            this.nudFPosMaring.Size = new Size(361, 22);
            this.nudFPosMaring.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFPosMaring.TabIndex = 60;
            this.nudFPosMaring.Unit = "mm";
            this.nudFPosMaring.Value = 0;
            this.nudFPosMaring.ValueChanged += new EventHandler(this.Field_ValueChanged);
            // 
            // nudFTopWaitTime
            // 
            this.nudFTopWaitTime.BackColor = SystemColors.Control;
            this.nudFTopWaitTime.BoldText = false;
            this.nudFTopWaitTime.DecimalValue = 0D;
            this.nudFTopWaitTime.DefaultValue = 1D;
            this.nudFTopWaitTime.DoubleValue = 0D;
            this.nudFTopWaitTime.FieldKey = "HubConfig.TestWaitHigh";
            this.nudFTopWaitTime.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.nudFTopWaitTime.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFTopWaitTime.Label = "Top wait time";
            this.nudFTopWaitTime.Location = new Point(217, 143);
            this.nudFTopWaitTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudFTopWaitTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFTopWaitTime.Name = "nudFTopWaitTime";
            this.nudFTopWaitTime.Offset = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFTopWaitTime.Ratio = 1D;
            this.nudFTopWaitTime.Size = new Size(361, 22);
            this.nudFTopWaitTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFTopWaitTime.TabIndex = 53;
            this.nudFTopWaitTime.Unit = "sec";
            this.nudFTopWaitTime.Value = 0;
            this.nudFTopWaitTime.ValueChanged += new EventHandler(this.Field_ValueChanged);
            // 
            // nudFBottomWaitTime
            // 
            this.nudFBottomWaitTime.BackColor = SystemColors.Control;
            this.nudFBottomWaitTime.BoldText = false;
            this.nudFBottomWaitTime.DecimalValue = 0D;
            this.nudFBottomWaitTime.DefaultValue = 1D;
            this.nudFBottomWaitTime.DoubleValue = 0D;
            this.nudFBottomWaitTime.FieldKey = "HubConfig.TestWaitLow";
            this.nudFBottomWaitTime.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.nudFBottomWaitTime.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFBottomWaitTime.Label = "Bottom wait time";
            this.nudFBottomWaitTime.Location = new Point(217, 115);
            this.nudFBottomWaitTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudFBottomWaitTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFBottomWaitTime.Name = "nudFBottomWaitTime";
            this.nudFBottomWaitTime.Offset = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFBottomWaitTime.Ratio = 1D;
            this.nudFBottomWaitTime.Size = new Size(361, 22);
            this.nudFBottomWaitTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFBottomWaitTime.TabIndex = 52;
            this.nudFBottomWaitTime.Unit = "sec";
            this.nudFBottomWaitTime.Value = 0;
            this.nudFBottomWaitTime.ValueChanged += new EventHandler(this.Field_ValueChanged);
            // 
            // nudFTopPosition
            // 
            this.nudFTopPosition.BackColor = SystemColors.Control;
            this.nudFTopPosition.BoldText = false;
            this.nudFTopPosition.DecimalValue = 0D;
            this.nudFTopPosition.DefaultValue = 1D;
            this.nudFTopPosition.DoubleValue = 0D;
            this.nudFTopPosition.FieldKey = "HubConfig.TestHighPosition";
            this.nudFTopPosition.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.nudFTopPosition.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFTopPosition.Label = "Top position";
            this.nudFTopPosition.Location = new Point(217, 87);
            this.nudFTopPosition.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudFTopPosition.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFTopPosition.Name = "nudFTopPosition";
            this.nudFTopPosition.Offset = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFTopPosition.Ratio = 1D;
            this.nudFTopPosition.Size = new Size(361, 22);
            this.nudFTopPosition.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFTopPosition.TabIndex = 51;
            this.nudFTopPosition.Unit = "mm";
            this.nudFTopPosition.Value = 0;
            this.nudFTopPosition.ValueChanged += new EventHandler(this.Field_ValueChanged);
            // 
            // nudFBottomPosition
            // 
            this.nudFBottomPosition.BackColor = SystemColors.Control;
            this.nudFBottomPosition.BoldText = false;
            this.nudFBottomPosition.DecimalValue = 0D;
            this.nudFBottomPosition.DefaultValue = 1D;
            this.nudFBottomPosition.DoubleValue = 0D;
            this.nudFBottomPosition.FieldKey = "HubConfig.TestLowPosition";
            this.nudFBottomPosition.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.nudFBottomPosition.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFBottomPosition.Label = "Bottom position";
            this.nudFBottomPosition.Location = new Point(217, 59);
            this.nudFBottomPosition.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudFBottomPosition.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFBottomPosition.Name = "nudFBottomPosition";
            this.nudFBottomPosition.Offset = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudFBottomPosition.Ratio = 1D;
            this.nudFBottomPosition.Size = new Size(361, 22);
            this.nudFBottomPosition.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFBottomPosition.TabIndex = 0;
            this.nudFBottomPosition.Unit = "mm";
            this.nudFBottomPosition.Value = 0;
            this.nudFBottomPosition.ValueChanged += new EventHandler(this.Field_ValueChanged);
            // 
            // HubLTTestForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 457);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblTimer);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.lblRefmodeInfo);
            this.Controls.Add(this.btnReferenceMode);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.nudFPosMaring);
            this.Controls.Add(this.lblOEMTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTotalCycleCount);
            this.Controls.Add(this.nudFTopWaitTime);
            this.Controls.Add(this.nudFBottomWaitTime);
            this.Controls.Add(this.nudFTopPosition);
            this.Controls.Add(this.lblDeviceInfo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblComError);
            this.Controls.Add(this.appLogo);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.nudFBottomPosition);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HubLTTestForm";
            this.Text = "HubLTTestForm";
            this.FormClosed += new FormClosedEventHandler(this.HubLTTestForm_FormClosed);
            this.Load += new EventHandler(this.HubLTTestForm_Load);
            this.Shown += new EventHandler(this.HubLTTestForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.appLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
