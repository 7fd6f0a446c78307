/*
 * Builds a read-only grid that compares motor settings. Callers add key names and registers, then
 * call BuildTable, which finds each key's four motor variants by rewriting the key's M1 segment.
 * Keys and registers only accumulate, so Refresh rebuilds the grid from everything added so far
 * and reads the register values current at that moment.
 */
using RemoteHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ServiceApplication
{
    /// <summary>
    /// Shows the settings of motors M1..M4 side by side: one row per key (the M1 register's full
    /// name), one column per motor. Rows whose motor values differ are marked.
    /// </summary>
    public class MotorComparatorForm : Form
    {
        private readonly List<string> _Keys = new List<string>();
        private readonly Dictionary<string, LTCDevice.Register> _Registers = new Dictionary<string, LTCDevice.Register>();

        public MotorComparatorForm()
        {
            InitializeComponent();
        }

        public void AddKeys(List<string> keys)
        {
            // Duplicates are kept and give repeated rows.
            _Keys.AddRange(keys);
        }

        public void AddRegisters(List<LTCDevice.Register> registers)
        {
            // A null list is ignored, and a later register with the same FullName replaces an
            // earlier one.
            if (registers != null) registers.ForEach(r => _Registers[r.FullName] = r);
        }

        public void BuildTable()
        {
            dgvCompare.Rows.Clear();
            foreach (var key in _Keys)
            {
                // Swaps ".M1." for ".M1." to ".M4.", so "X.M1.Speed" gives "X.M3.Speed" for m = 3.
                // A missing register gives an empty cell, and a key without ".M1." maps to itself
                // in all four columns.
                var values = Enumerable.Range(1, 4).Select(m => key.Replace(".M1.", ".M" + m + ".")).Select(k => _Registers.ContainsKey(k) ? _Registers[k].Value.ToString() : "").ToArray();
                int row = dgvCompare.Rows.Add(new object[] { key.Replace(".M1.", ".Mx.") }.Concat(values).ToArray());
                // Blanks are left out, so a row is marked only when at least two present values
                // differ.
                if (values.Where(v => v != "").Distinct().Count() > 1)
                    dgvCompare.Rows[row].DefaultCellStyle.BackColor = Color.LightSalmon;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BuildTable();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.DataGridView dgvCompare;
        private System.Windows.Forms.Button btnRefresh;

        private void InitializeComponent()
        {
            this.dgvCompare = new System.Windows.Forms.DataGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompare)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCompare
            // 
            this.dgvCompare.AllowUserToAddRows = false;
            this.dgvCompare.AllowUserToDeleteRows = false;
            this.dgvCompare.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCompare.Columns.Add("Register", "Register");
            this.dgvCompare.Columns[0].FillWeight = 300F;
            this.dgvCompare.Columns.Add("M1", "M1");
            this.dgvCompare.Columns.Add("M2", "M2");
            this.dgvCompare.Columns.Add("M3", "M3");
            this.dgvCompare.Columns.Add("M4", "M4");
            this.dgvCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCompare.Name = "dgvCompare";
            this.dgvCompare.ReadOnly = true;
            this.dgvCompare.RowHeadersVisible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(784, 26);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // MotorComparatorForm
            // 
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.dgvCompare);
            this.Controls.Add(this.btnRefresh);
            this.Name = "MotorComparatorForm";
            this.Text = "MotorComparatorForm";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompare)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
