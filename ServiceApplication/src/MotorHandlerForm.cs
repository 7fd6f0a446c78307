/*
 * Binds a device's per-motor registers to an editable grid. Assigning Device picks the matching
 * registers of two tables, adds one column per motor number and one row per table plus suffix, and
 * indexes each cell by full register name. After that, change events update cells on the UI
 * thread, edits are written to the register held in the cell's Tag, and Start or Stop writes a
 * mode. The setter adds columns, rows and an event subscription each time it runs and never clears
 * them. Closing the form unsubscribes.
 */
using RemoteHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ServiceApplication
{
    /// <summary>
    /// Motor test: the test settings and the live motor values, one column per motor; edited
    /// settings are written to the device. Start puts the device into the chosen test mode (the LMC
    /// per motor through MotorControl.M{n}.MotorMode, the others through SystemControl.SystemMode),
    /// Stop back to idle.
    /// </summary>
    public class MotorHandlerForm : Form
    {
        /// <summary>
        /// Captures a single motor digit and the rest of the name, so "Motor2.Speed" and "M2.Speed"
        /// both give 2 and "Speed". "Motor10.Speed" does not match.
        /// </summary>
        private static readonly Regex MotorName = new Regex(@"^(?:Motor|M)(\d)\.(.+)$");
        private Device _Device;
        /// <summary>
        /// Maps full register name to grid cell so change events can find their cell.
        /// </summary>
        private readonly Dictionary<string, DataGridViewCell> _Cells = new Dictionary<string, DataGridViewCell>();
        /// <summary>
        /// Holds the motor numbers in ascending order. A motor's column is its position here plus
        /// one, which skips the Register column.
        /// </summary>
        private List<int> _Motors = new List<int>();

        public Device Device
        {
            get { return _Device; }
            set
            {
                _Device = value;
                var regs = _Device.Registers.Where(r => (r.Table == "TestSettings" || r.Table == "MotorDescriptor") && MotorName.IsMatch(r.Name)).ToList();
                // Registers for motors 3 and 1 give the column order Motor 1, Motor 3.
                _Motors = regs.Select(r => int.Parse(MotorName.Match(r.Name).Groups[1].Value)).Distinct().OrderBy(m => m).ToList();
                _Motors.ForEach(m => dgvMotors.Columns.Add("M" + m, "Motor " + m));
                foreach (var r in regs)
                {
                    var m = MotorName.Match(r.Name);
                    string key = r.Table + "." + m.Groups[2].Value;
                    // Rows are looked up by key text, so "TestSettings" entries "Motor1.Speed" and
                    // "M2.Speed" share row "TestSettings.Speed" and fill different cells of it.
                    var row = dgvMotors.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => (string)x.Cells[0].Value == key) ?? dgvMotors.Rows[dgvMotors.Rows.Add(key)];
                    var cell = row.Cells[_Motors.IndexOf(int.Parse(m.Groups[1].Value)) + 1];
                    cell.Value = r.Value;
                    cell.Tag = r;
                    // A read-only register locks its cell against editing.
                    cell.ReadOnly = r.Readonly;
                    _Cells[r.FullName] = cell;
                }
                _Device.RegisterChanged += _Device_RegisterChanged;
            }
        }

        public MotorHandlerForm()
        {
            InitializeComponent();
            cmbMode.SelectedIndex = 0;
        }

        private void _Device_RegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            DataGridViewCell cell;
            // BeginInvoke posts the update to the UI thread and needs a created handle. A cell
            // being edited is not overwritten, so the user's typing survives.
            if (_Cells.TryGetValue(e.Name, out cell) && IsHandleCreated)
                BeginInvoke(new Action(() => { if (!cell.IsInEditMode) cell.Value = e.Value; }));
        }

        private void dgvMotors_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var cell = dgvMotors[e.ColumnIndex, e.RowIndex];
            ushort value;
            // Writes only cells bound to a register and only text that parses as 0 to 65535. Other
            // text leaves the register unchanged, while the cell keeps what was typed.
            if (cell.Tag is LTCDevice.Register && ushort.TryParse(Convert.ToString(cell.Value), out value))
                ((LTCDevice.Register)cell.Tag).Value = value;
        }

        private void SetMode(string mode)
        {
            // If MotorControl.M1.MotorMode exists, the mode name is parsed as LMCSystemModes and
            // written for every listed motor. Otherwise it is parsed as SystemModes into a single
            // register. A name that is not in the chosen enum makes Enum.Parse throw.
            if (_Device.Registers.Any(r => r.FullName == "MotorControl.M1.MotorMode"))
                _Motors.ForEach(m => _Device["MotorControl.M" + m + ".MotorMode"].Value = (ushort)(Device.LMCSystemModes)Enum.Parse(typeof(Device.LMCSystemModes), mode));
            else
                _Device["SystemControl.SystemMode"].Value = (ushort)(Device.SystemModes)Enum.Parse(typeof(Device.SystemModes), mode);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Commits a pending cell edit first, so its value reaches the register before the mode
            // changes.
            dgvMotors.EndEdit();
            SetMode(cmbMode.Text);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            SetMode("Idle");
        }

        private void MotorHandlerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Guards the case where Device was never assigned.
            if (_Device != null) _Device.RegisterChanged -= _Device_RegisterChanged;
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.DataGridView dgvMotors;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;

        private void InitializeComponent()
        {
            this.dgvMotors = new System.Windows.Forms.DataGridView();
            this.panelTop = new System.Windows.Forms.Panel();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMotors)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMotors
            // 
            this.dgvMotors.AllowUserToAddRows = false;
            this.dgvMotors.AllowUserToDeleteRows = false;
            this.dgvMotors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMotors.Columns.Add("Register", "Register");
            this.dgvMotors.Columns[0].FillWeight = 250F;
            this.dgvMotors.Columns[0].ReadOnly = true;
            this.dgvMotors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMotors.Name = "dgvMotors";
            this.dgvMotors.RowHeadersVisible = false;
            this.dgvMotors.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMotors_CellEndEdit);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnStop);
            this.panelTop.Controls.Add(this.btnStart);
            this.panelTop.Controls.Add(this.cmbMode);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(584, 32);
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Items.AddRange(new object[] { "PwmTestMode", "CurrentTestMode", "SpeedTestMode" });
            this.cmbMode.Location = new System.Drawing.Point(6, 5);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(150, 21);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(162, 4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(243, 4);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // MotorHandlerForm
            // 
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.dgvMotors);
            this.Controls.Add(this.panelTop);
            this.Name = "MotorHandlerForm";
            this.Text = "Motor test";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MotorHandlerForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMotors)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
