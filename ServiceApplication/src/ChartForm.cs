/*
 * Keeps a rolling buffer of values for one register, picked in the combo box, and draws it as a
 * line scaled to the panel. Register events add to the buffer under a lock on the list. They then
 * post ShowValues to the UI thread, which updates the label and invalidates the panel. The paint
 * handler copies the list under the same lock before drawing. Changing the selection clears the
 * buffer, so only values of the new register are plotted.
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
    /// Live chart of one register: the last PointCount values that the device reports for the
    /// selected register. Device events may come from the communication thread.
    /// </summary>
    public class ChartForm : Form
    {
        /// <summary>
        /// Shared between the event thread and the UI thread, so every access locks this list.
        /// After an add or a PointCount change, its length never exceeds _PointCount.
        /// </summary>
        private readonly List<ushort> _Points = new List<ushort>();
        /// <summary>
        /// Compared with each event name. It starts empty, so no value is recorded until a register
        /// is selected.
        /// </summary>
        private string _SelectedName = "";
        private int _PointCount = 500;

        public int PointCount
        {
            get { return _PointCount; }
            set
            {
                // Kept at two or more because the paint step divides by PointCount - 1. Shrinking
                // drops the oldest values: with 500 held, setting 200 removes the first 300.
                _PointCount = Math.Max(2, value);
                lock (_Points)
                {
                    if (_Points.Count > _PointCount) _Points.RemoveRange(0, _Points.Count - _PointCount);
                }
                pnlChart.Invalidate();
            }
        }

        public List<string> RegisterNames
        {
            get { return cmbRegister.Items.Cast<string>().ToList(); }
            set
            {
                cmbRegister.Items.Clear();
                cmbRegister.Items.AddRange(value.ToArray());
            }
        }

        public int SelectedParameterIndex
        {
            get { return cmbRegister.SelectedIndex; }
            // An index at or above the item count is ignored; any other value goes to the combo
            // box unchanged.
            set { if (value < cmbRegister.Items.Count) cmbRegister.SelectedIndex = value; }
        }

        public ChartForm()
        {
            InitializeComponent();
        }

        public void DeviceRegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            if (e.Name != _SelectedName) return;
            lock (_Points)
            {
                _Points.Add(e.Value);
                // Each event adds one value, so the buffer slides by one and the oldest value
                // falls out once the count passes _PointCount.
                if (_Points.Count > _PointCount) _Points.RemoveAt(0);
            }
            // BeginInvoke needs a window handle. Before it exists the value is stored but not
            // shown until a later event arrives.
            if (IsHandleCreated) BeginInvoke(new Action(ShowValues));
        }

        private void ShowValues()
        {
            lock (_Points)
            {
                // Min and Max scan the whole buffer on every update, under the lock so the list
                // cannot change during the scan.
                lblValue.Text = _Points.Count == 0 ? "" : "Value: " + _Points.Last() + "   Min: " + _Points.Min() + "   Max: " + _Points.Max() + "   Points: " + _Points.Count;
            }
            pnlChart.Invalidate();
        }

        private void cmbRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            _SelectedName = cmbRegister.Text;
            Text = "Chart - " + _SelectedName;
            // The old values belong to the previous register. Clearing them before ShowValues
            // blanks the label and the chart.
            lock (_Points) _Points.Clear();
            ShowValues();
        }

        private void pnlChart_Paint(object sender, PaintEventArgs e)
        {
            ushort[] points;
            lock (_Points) points = _Points.ToArray();
            // DrawLines needs at least two points.
            if (points.Length < 2) return;
            var area = pnlChart.ClientRectangle;
            area.Inflate(-4, -4);
            // The range is at least 1, so a flat series does not divide by zero and is drawn along
            // the bottom edge.
            int min = points.Min(), range = Math.Max(1, points.Max() - min);
            // The x step is the full width over PointCount - 1 slots, not over the points held, so
            // a partly filled buffer covers only the left part: with 500 slots and 250 points the
            // line ends near the middle. The y value maps min to the bottom and max to the top, so
            // with min 100 and max 300 a value of 200 sits halfway up.
            var line = points.Select((v, i) => new PointF(area.Left + (float)area.Width * i / (_PointCount - 1), area.Bottom - (float)area.Height * (v - min) / range)).ToArray();
            e.Graphics.DrawLines(Pens.Blue, line);
        }

        private void pnlChart_Resize(object sender, EventArgs e)
        {
            pnlChart.Invalidate();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.ComboBox cmbRegister;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.Label lblValue;

        private void InitializeComponent()
        {
            this.cmbRegister = new System.Windows.Forms.ComboBox();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.lblValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbRegister
            // 
            this.cmbRegister.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegister.Name = "cmbRegister";
            this.cmbRegister.SelectedIndexChanged += new System.EventHandler(this.cmbRegister_SelectedIndexChanged);
            // 
            // pnlChart
            // 
            this.pnlChart.BackColor = System.Drawing.Color.White;
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlChart_Paint);
            this.pnlChart.Resize += new System.EventHandler(this.pnlChart_Resize);
            // 
            // lblValue
            // 
            this.lblValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(484, 18);
            // 
            // ChartForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.cmbRegister);
            this.Name = "ChartForm";
            this.Text = "Chart";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
