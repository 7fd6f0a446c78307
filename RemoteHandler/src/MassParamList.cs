/*
 * Edits and runs scripts of name=value lines that write a device's registers. Setting TargetDevice
 * fills the list from a local command-bank file and the built-in resource; picking a command fills
 * the key box and expands {placeholders} into the script box. Set writes each line, optionally
 * substituting the Value box, and raises ParseCallback; Load from backup takes values from a
 * backup file instead; Export saves only the registers the script touches.
 */
using static RemoteHandler.LTCDevice;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class MassParamList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Raised by Set for every written line with the register name and 16-bit value, even when
        /// no device is attached.
        /// </summary>
        public delegate void ParseCallbackDelegate(string key, ushort value);
        public event ParseCallbackDelegate ParseCallback;
        private Device _Device;
        private string _LoadFilename = "";

        public Device TargetDevice
        {
            get { return _Device; }
            // value must not be null; the handler added here is removed in
            // MassParamList_FormClosing.
            set
            {
                _Device = value;
                if (_Device.Channel != null)
                {
                    _Device.Channel.CommunicationStateChange += Channel_CommunicationStateChange;
                }

                // An LTCD device reads CommandBank-LTC.xml; any other type uses its WhoAmI name,
                // so LMC gives CommandBank-LMC.xml.
                if (_Device.WhoAmI == Device.WhoAmIs.LTCD) _LoadFilename = "CommandBank-LTC.xml";
                else _LoadFilename = "CommandBank-" + _Device.WhoAmI.ToString() + ".xml";
                string name = "";
                lstNames.Items.Clear();

                CommandBankHandler bank;

                // Load local commands first, then the built-in ones.
                if (System.IO.File.Exists(_LoadFilename))
                {
                    bank = new CommandBankHandler(System.IO.File.ReadAllText(_LoadFilename));
                    LoadCommands(bank);
                }

                // The list is not cleared between the two banks, so a command present in both is
                // listed twice.
                bank = new CommandBankHandler(Device.GetResourceTextFile(_LoadFilename));
                LoadCommands(bank);
            }
        }

        public string BackupDir { get; set; } = "";

        public string LastFile { get; set; } = "";


        public MassParamList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps each command object in the row's Tag for the selection and context-menu handlers.
        /// </summary>
        private void LoadCommands(CommandBankHandler handler)
        {
            foreach (var c in handler.Commands)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = c;
                item.Text = c.Name;
                item.SubItems.Add(c.Description);
                lstNames.Items.Add(item);
            }
            lstNames.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            UInt16 result = 0;
            UInt16 numericVal = 0;
            // One name=value per line; blank lines, a trailing semicolon and lines starting with
            // --, #, ; or // are ignored.
            string[] lines = txtParams.Text.Split('\n');
            string val = "";

            foreach (string t in lines)
            {
                string line = t.Trim().TrimEnd(';');
                if (line.Length == 0)
                {
                    continue;
                }

                if (line.StartsWith("--") || line.StartsWith("#") || line.StartsWith(";") || line.StartsWith("//"))
                    continue;

                string[] parts = line.Split('=');
                if (parts.Length < 2)
                    continue;
                val = parts[1];

                // With a key set, a line whose value equals the key takes the Value box, and a
                // value ending in -low or -high takes that half of the Value box as an int: 70000
                // gives 4464 for low and 1 for high.
                if (txtKey.Text != "")
                {
                    if (parts[1].EndsWith("-low") || parts[1].EndsWith("-high"))
                    {
                        string[] sub = parts[1].Split('-');
                        int temp = 0;
                        // A Value box that is not an integer skips the line.
                        if (!int.TryParse(txtValue.Text, out temp))
                            continue;
                        if (sub[1] == "low")
                        {
                            result = (ushort)(temp & 0x0000FFFF);
                        }
                        if (sub[1] == "high")
                        {
                            result = (ushort)(temp >> 16);
                        }
                    }
                    else if (val == txtKey.Text)
                    {
                        if (!UInt16.TryParse(txtValue.Text, out result))
                            continue;
                    }
                    else
                    {
                        // TryParse leaves 0 on failure, so a non-numeric value is written as 0.
                        UInt16.TryParse(parts[1], out result);
                    }
                }
                else
                {
                    UInt16.TryParse(parts[1], out result);
                }

                // A SLEEP=n line pauses the calling thread for n milliseconds between writes.
                if (parts[0] == "SLEEP")
                {
                    Thread.Sleep((int)result);
                }
                else if (parts.Length == 2)
                {
                    // Only lines with exactly one '=' reach here; without a device nothing is
                    // written but ParseCallback still fires.
                    if (_Device != null)
                    {
                        if (_Device.Channel != null)
                        {
                            // With more than 180 writes queued on the channel, waits 300 ms before
                            // adding another.
                            if (_Device.Channel.Channel.WriteQCount > 180)
                            {
                                Thread.Sleep(300);
                            }
                        }
                        _Device[parts[0]].Value = result;
                    }

                    if (ParseCallback != null)
                    {
                        ParseCallback(parts[0], result);
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns bare \n into the platform newline and replaces each {name}: SerialNumber with the
        /// device serial text, yearmonth with the current two-digit year and month, anything else
        /// with that register's value.
        /// </summary>
        private string BuildScript( string text )
        {
            string btext = text.Trim().Replace("\n", Environment.NewLine);
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("\\{([^{}]+)\\}", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            var matches = rgx.Matches(btext);
            foreach(System.Text.RegularExpressions.Match m in matches)
            {
                var g = m.Groups;
                string variable = g[1].Value;
                switch (variable)
                {
                    case "SerialNumber":
                        btext = btext.Replace(g[0].Value, _Device.SerialText);
                        break;
                    case "yearmonth":
                        btext = btext.Replace(g[0].Value, DateTime.Now.ToString("yyMM") );
                        break;
                    default:
                        // A register whose AccessString is "." leaves its placeholder unchanged.
                        if (_Device[variable].AccessString != ".") btext = btext.Replace(g[0].Value, _Device[variable].Value.ToString());
                        break;
                }
            }
            return btext;
        }

        private void lstNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstNames.SelectedItems.Count == 0) return;
            CommandBankHandler.Command c = lstNames.SelectedItems[0].Tag as CommandBankHandler.Command;
            // Variable becomes the key that Set replaces with the Value box.
            txtKey.Text = c.Variable;
            txtParams.Text = BuildScript(c.CommandText);
        }

        private void btnGetConfigList_Click(object sender, EventArgs e)
        {
            string txt = "";

            // Lists writable registers outside the excluded tables as FullName=value lines, the
            // format Set parses.
            foreach (Register r in _Device.Registers)
            {
                if (r.Readonly)
                {
                    continue;
                }

                if (Device.ExcludeTablesFromConvert.Contains(r.Table))
                {
                    continue;
                }
                else
                {
                    txt += r.FullName + "=" + r.Value.ToString() + "\r\n";
                }
            }

            txtParams.Text = txt;
        }

        private void txtValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Null arguments are fine because btnSet_Click does not read them.
            if (e.KeyCode == Keys.Return)
            {
                btnSet_Click(null, null);
                if (chkClear.Checked)
                    txtValue.Text = "";
            }
        }

        private void Channel_CommunicationStateChange(bool error)
        {
            // Re-runs the script on every error-free channel state change while auto-run is
            // checked.
            if (!error && chkAutoRun.Checked)
            {
                btnSet_Click(null, null);
            }
        }

        private void MassParamList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_Device == null) return;
            if( _Device.Channel != null ) _Device.Channel.CommunicationStateChange -= Channel_CommunicationStateChange;
        }

        private void btnLoadFromBackup_Click(object sender, EventArgs e)
        {
            UInt16 result = 0;
            UInt16 numericVal = 0;
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Open settings";
            fd.RestoreDirectory = true;
            fd.DefaultExt = "ltc";
            fd.Filter = "LTC Config file (.ltc)|*.ltc|LTC Config file (.xml)|*.xml";
            fd.FilterIndex = 0;
            if (fd.ShowDialog() != DialogResult.OK)
                return;
            if (System.IO.File.Exists(fd.FileName) == false)
            {
                MessageBox.Show("No backup to restore!");
                return;
            }

            Device.Restore r = new Device.Restore( fd.FileName );

            string[] lines = txtParams.Text.Split('\n');
            

            foreach (string t in lines)
            {
                string line = t.Trim().TrimEnd(';');
                if (line.Length == 0)
                {
                    continue;
                }

                if (line.StartsWith("--") || line.StartsWith("#") || line.StartsWith(";") || line.StartsWith("//"))
                    continue;

                string[] parts = line.Split('=');
                if (parts.Length < 2)
                    continue;
                // A line whose value is not a UInt16 takes its value from the backup, or is skipped
                // when the backup does not hold it, so the rest of the restore still runs.
                bool parsed = UInt16.TryParse( parts[1], out result );
                UInt16.TryParse(parts[1], out numericVal);

                // SystemControl registers never take backup values, and a backup
                // CurrentCalibration value outside 70 to 270 skips the line.
                if( !parts[0].StartsWith( "SystemControl" ) && r.PropertyExists( _Device[parts[0]].Address ) ) {

                    result = r.GetValue(_Device[parts[0]].Address);
                    if( parts[0].Contains( "CurrentCalibration" ) && ( result < 70 || result > 270 ) ) {
                        continue;
                    }
                }
                else if( !parsed ) {
                    continue;
                }

                // Writes the backup value, or the line's own number when the backup has none.
                _Device[parts[0]].Value = result;
            }
        }

        private void MassParamList_Shown(object sender, EventArgs e)
        {
            txtParams.Focus();
        }

        private void MassParamList_KeyDown( object sender, KeyEventArgs e )
        {
            // KeyPreview, set in the designer, lets the form see Escape before the focused
            // control.
            if( e.KeyCode == Keys.Escape )
            {
                this.Close();
            }
        }

        private void btnExportMinimal_Click(object sender, EventArgs e)
        {
            DeviceConfiguration d = new DeviceConfiguration();

            // A fresh device of the same type and version runs the script, so only registers the
            // script sets are collected.
            Device dev = new Device(_Device.WhoAmI, _Device.Version);

            dev.RunScript(txtParams.Text);

            dev.PatchRegisters.AddRange( dev.Registers.Where(r => dev.LastScriptRegisters.Select(s => s.Address).ToList().Contains(r.Address)).ToList() );
            
            // Must follow the AddRange above, whose ToList copies the matches before the list is
            // emptied; the saved file then holds only the patch.
            dev.Registers.Clear();
            d.Device = dev;
            
            SaveFileDialog fd = new SaveFileDialog();
            fd.Title = "Save patch config";
            fd.DefaultExt = "ltc";
            if (fd.ShowDialog() != DialogResult.OK)
                return;
            d.Save(fd.FileName);

        }

        private void lstNames_MouseClick(object sender, MouseEventArgs e)
        {
            // Shows the menu only when the right-click lands on the focused item.
            if( e.Button == MouseButtons.Right )
            {
                ListViewItem ei = lstNames.FocusedItem;
                if ( ei != null && ei.Bounds.Contains( e.Location ) ) {
                    // Show Menu
                    this.contextMenuStrip1.Show(Cursor.Position);
                }
            }
        }

        private void loadWithCurrentValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lstNames.SelectedItems.Count == 0) return;
            CommandBankHandler.Command c = lstNames.SelectedItems[0].Tag as CommandBankHandler.Command;
            // Unlike selecting an item, leaves the key box unchanged.
            txtParams.Text = _Device.GetScriptValues(c.CommandText);

        }
    }
}
