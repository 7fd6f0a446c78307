/*
 * Loads two configuration files into device objects. For each register of the first it lists those
 * whose value differs in the second or that the second lacks. Setting ConfigDirectory fills both
 * combo boxes with the files found there. The Compare button runs the whole comparison on the UI
 * thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RemoteHandler;

namespace ServiceApplication
{
    /// <summary>
    /// Compares the register values of two configuration files (chosen from ConfigDirectory or typed
    /// in) and lists the registers that differ, leaving out Device.ExcludeTablesFromCompare.
    /// </summary>
    public class ConfigurationComparator : Form
    {
        private readonly ComboBox _FileA = new ComboBox { Dock = DockStyle.Top };
        private readonly ComboBox _FileB = new ComboBox { Dock = DockStyle.Top };
        private readonly ListView _Result = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Label _Summary = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private string _ConfigDirectory;

        public ConfigurationComparator()
        {
            Text = "Configuration comparator";
            Size = new System.Drawing.Size(800, 600);
            _Result.Columns.Add("Register", 350);
            _Result.Columns.Add("A", 150);
            _Result.Columns.Add("B", 150);
            var compare = new Button { Text = "Compare", Dock = DockStyle.Top };
            compare.Click += (s, e) => Compare();
            Controls.Add(_Result);
            Controls.Add(_Summary);
            Controls.Add(compare);
            Controls.Add(_FileB);
            Controls.Add(_FileA);
        }

        public string ConfigDirectory
        {
            get { return _ConfigDirectory; }
            set
            {
                _ConfigDirectory = value;
                // A missing directory gives no entries. Each set adds to the items already there,
                // so setting it twice lists the files twice.
                var files = Directory.Exists(value) ? DeviceConfiguration.GetDirectoryConfigs(value).Select(m => Path.Combine(value, m.FileName)).ToArray() : new string[0];
                _FileA.Items.AddRange(files);
                _FileB.Items.AddRange(files);
            }
        }

        /// <summary>
        /// The device of a configuration file with the file's register values, as OpenConfiguration
        /// builds it; null when the file is no configuration.
        /// </summary>
        public static Device LoadDevice(string file)
        {
            var cfg = DeviceConfiguration.Open(file);
            if (cfg == null) return null;
            var l = cfg.Device.LTCDevice;
            // A Map of -1 or less falls back to WhoAmI as the first constructor argument.
            var dev = new Device(l.Map > -1 ? l.Map : l.WhoAmI, l.ParameterSetID);
            var restore = new Device.Restore(file);
            // Each register of the new device takes the value the file stores at its address.
            dev.LTCDevice.Registers.ForEach(r => r.Value = restore.GetValue(r.Address));
            return dev;
        }

        private void Compare()
        {
            _Result.Items.Clear();
            // Both files are loaded again on every press. When both are invalid, only A is named
            // in the summary.
            Device a = LoadDevice(_FileA.Text), b = LoadDevice(_FileB.Text);
            if (a == null || b == null)
            {
                _Summary.Text = "Invalid configuration: " + (a == null ? _FileA.Text : _FileB.Text);
                return;
            }
            // Keyed by full name. Where B has several registers with one name the first is used,
            // which also avoids the duplicate-key exception of a plain ToDictionary.
            var other = b.Registers.GroupBy(r => r.FullName).ToDictionary(g => g.Key, g => g.First());
            foreach (var r in a.Registers)
            {
                // A register is skipped when its name equals an entry or lies below it: an entry
                // "Log" skips "Log.Count" but not "LogLevel".
                if (Device.ExcludeTablesFromCompare.Any(x => r.FullName == x || r.FullName.StartsWith(x + "."))) continue;
                // Registers found only in B are never listed, because the loop runs over A.
                other.TryGetValue(r.FullName, out var rb);
                // A register that B lacks shows "-" in column B.
                if (rb == null || rb.Value != r.Value)
                    _Result.Items.Add(new ListViewItem(new[] { r.FullName, r.Value.ToString(), rb == null ? "-" : rb.Value.ToString() }));
            }
            _Summary.Text = _Result.Items.Count + " differences";
        }
    }
}
