/*
 * Lets the user tick registers of the target device and lists them with their values, which a 500
 * ms timer refreshes. Ticking a register rebuilds the rows. Each tick rewrites only the value
 * column of the rows present.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RemoteHandler;

namespace ServiceApplication
{
    /// <summary>
    /// Watcher: the registers ticked in the list on the left are shown with their current values on
    /// the right, read again twice a second.
    /// </summary>
    public class CheckListForm : Form
    {
        private readonly CheckedListBox _List = new CheckedListBox { Dock = DockStyle.Left, Width = 300, CheckOnClick = true, IntegralHeight = false };
        private readonly ListView _Watch = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Timer _Timer = new Timer { Interval = 500 };
        private Device _TargetDevice;

        public CheckListForm()
        {
            Text = "Watcher";
            Size = new System.Drawing.Size(700, 500);
            _Watch.Columns.Add("Register", 300);
            _Watch.Columns.Add("Value", 120);
            Controls.Add(_Watch);
            Controls.Add(_List);
            // ItemCheck fires before CheckedItems holds the new state, so the rebuild is posted to
            // run after the change.
            _List.ItemCheck += (s, e) => BeginInvoke(new Action(FillWatch));
            _Timer.Tick += (s, e) => UpdateValues();
            // The timer belongs to no container, so it is freed here when the form closes.
            FormClosed += (s, e) => _Timer.Dispose();
        }

        public Device TargetDevice
        {
            get { return _TargetDevice; }
            set
            {
                _TargetDevice = value;
                _List.Items.Clear();
                if (value == null) return;
                _List.Items.AddRange(value.Registers.Select(r => r.FullName).ToArray());
                // Polling starts only once a device is set. A null device clears the list but
                // leaves the timer as it was.
                _Timer.Start();
            }
        }

        private void FillWatch()
        {
            _Watch.Items.Clear();
            // Each row's Name is the register name, which UpdateValues uses as the key to look the
            // register up in the device.
            foreach (string name in _List.CheckedItems)
                _Watch.Items.Add(new ListViewItem(new[] { name, "" }) { Name = name });
            UpdateValues();
        }

        private void UpdateValues()
        {
            // Shows the value the device object holds for each listed register.
            foreach (ListViewItem item in _Watch.Items)
                item.SubItems[1].Text = _TargetDevice[item.Name].Value.ToString();
        }
    }
}
