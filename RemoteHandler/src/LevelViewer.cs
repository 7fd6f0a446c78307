using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RemoteHandler
{
    /// <summary>
    /// Lists the collision levels measured at each Stop press (velocity X/Y/Z, dynamic over-current
    /// M1..M4, tilt X/Y) and proposes limits from them. Closing by the user only hides the window.
    /// </summary>
    public partial class LevelViewer : Form
    {
        public delegate void SetEventDelegate(ushort x, ushort y, ushort z, ushort m1oc, ushort m2oc, ushort m3oc, ushort m4oc, ushort tiltx, ushort tilty);

        /// <summary>Raised by Apply with the proposed limits; 0 means "keep".</summary>
        public event SetEventDelegate SetEvent;

        /// <summary>Margin added on top of the highest level seen, in percent.</summary>
        private const int MarginPercent = 20;

        private readonly List<ushort[]> _Samples = new List<ushort[]>();
        private bool _Closing = false;

        public LevelViewer()
        {
            InitializeComponent();
            ClearData();
        }

        public void AddValues(ushort x, ushort y, ushort z, ushort m1oc, ushort m2oc, ushort m3oc, ushort m4oc, ushort tiltx, ushort tilty)
        {
            ushort[] sample = { x, y, z, m1oc, m2oc, m3oc, m4oc, tiltx, tilty };
            _Samples.Add(sample);
            lvLevels.Items.Insert(lvLevels.Items.Count - 1, Row(_Samples.Count.ToString(), sample));
            lvLevels.Items[lvLevels.Items.Count - 1] = Row("Proposed", AutoValues());
        }

        /// <summary>Proposed limits: the highest level seen plus a margin, 0 (keep) where nothing was seen.</summary>
        public ushort[] AutoValues()
        {
            ushort[] result = new ushort[9];
            for (int i = 0; i < result.Length; i++)
            {
                int max = _Samples.Count == 0 ? 0 : _Samples.Max(s => s[i]);
                result[i] = (ushort)Math.Min(ushort.MaxValue, max + max * MarginPercent / 100);
            }
            return result;
        }

        public void ClearData()
        {
            _Samples.Clear();
            lvLevels.Items.Clear();
            lvLevels.Items.Add(Row("Proposed", AutoValues()));
        }

        /// <summary>Closes the viewer for good (the owner's close); the close box only hides it.</summary>
        public new void Close()
        {
            _Closing = true;
            base.Close();
        }

        private static ListViewItem Row(string caption, ushort[] values)
        {
            return new ListViewItem(new[] { caption }.Concat(values.Select(v => v.ToString())).ToArray());
        }

        private void LevelViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_Closing && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ushort[] v = AutoValues();
            SetEvent?.Invoke(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8]);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearData();
        }
    }
}
