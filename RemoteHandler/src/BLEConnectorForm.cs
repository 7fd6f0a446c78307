/*
 * Lets the user pick a serial port, open a BLESerial bridge on it, and watch and drive BLE peers
 * through it. After Connect, a one-second timer copies the bridge's peer table into the list, a
 * double-click on a row asks the bridge to connect to that MAC, and the fixed buttons, the GO box
 * and the shortcut buttons write text commands. Bridge events arrive off the UI thread, so
 * handlers that touch controls go through BeginInvoke. With Quick test checked the handlers form a
 * chain: found TX sends "#GR=104", "#OK" logs a banner and disconnects, and the disconnect clears
 * the peer list.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class BLEConnectorForm : Form
    {
        /// <summary>
        /// Setting this before the form loads lets Init preselect that port if it is still listed.
        /// </summary>
        public string Port { get { return _Port; } set { _Port = value; } }
        BLESerial _BLEDevices;
        string _Port = "";

        public BLEConnectorForm()
        {
            InitializeComponent();
        }

        private void BLEConnectorForm_Load(object sender, EventArgs e)
        {
            Init();
        }

        void Init()
        {
            string[] ports = SerialPort.GetPortNames();
            // Port names are sorted by their number, so COM10 follows COM9 instead of COM1; the
            // number is taken from the digits of any port name (COM10, /dev/ttyUSB10).
            var sortedPorts = ports.OrderBy(port => Convert.ToInt32("0" + new string(port.Where(char.IsDigit).ToArray())));
            cmdSerials.Items.Clear();
            foreach (var port in sortedPorts)
            {
                cmdSerials.Items.Add(port);
                // Selecting the entry raises SelectedIndexChanged, which writes the same name back
                // to _Port.
                if (_Port == port) cmdSerials.SelectedIndex = cmdSerials.Items.Count - 1;
            }
        }

        private void cmdSerials_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Port = cmdSerials.SelectedItem.ToString();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Each read of DefaultConnectionConfig builds a new config, so setting Port here
            // leaves the defaults unchanged. The BLESerial constructor opens the port at once and
            // does not report a failed open here.
            var config = BLESerial.DefaultConnectionConfig;
            config.Port = _Port;
            _BLEDevices = new BLESerial(config);
            _BLEDevices.DataReceivedEvent += new BLESerial.DataReceivedEventDelegate(_BLEDevices_DataReceivedEvent);
            _BLEDevices.TXCharachteristicsFoundEvent += new BLESerial.FeatureDataReceivedEventDelegate(_BLEDevices_TXCharachteristicsFound);
            _BLEDevices.OKReceivedEvent += new BLESerial.FeatureDataReceivedEventDelegate(_BLEDevices_OKReceivedEvent);
            _BLEDevices.DisconnectedEvent += new BLESerial.FeatureDataReceivedEventDelegate(_BLEDevices_DisconnectedEvent);

            // Polling starts only now, so the tick handler can rely on _BLEDevices being set; the
            // button stays disabled until btnClose_Click enables it again.
            refreshTimer.Start();
            btnConnect.Enabled = false;
        }

        /// <summary>
        /// This and the other bridge handlers below run on the serial port's event thread, not the
        /// UI thread.
        /// </summary>
        void _BLEDevices_DisconnectedEvent()
        {
            if(chkQuickTest.Checked)
            {
                if(!this.IsDisposed) this.BeginInvoke(new Action(() =>
                 {
                     lstPeers.Items.Clear();
                 }));
            }
        }

        void _BLEDevices_OKReceivedEvent()
        {
            if(chkQuickTest.Checked)
            {
                if (!this.IsDisposed) this.BeginInvoke(new Action(() =>
                {
                    txtCom.Text += "\r\n/*********** TEST OK ************/\r\n\r\n";
                }));
                // Ends the quick-test cycle; the bridge's later AT+DISCONNECTED line raises
                // DisconnectedEvent, which clears the peer list.
                _BLEDevices.DisConnect();
            }
        }

        void _BLEDevices_TXCharachteristicsFound()
        {
            if (chkQuickTest.Checked)
            {
                // Starts the quick test by sending "#GR=104"; a "#OK" line from the bridge
                // continues it in _BLEDevices_OKReceivedEvent.
                _BLEDevices.Send("#GR=104");
            }
        }

        void _BLEDevices_DataReceivedEvent(string text)
        {
            if (!this.IsDisposed) this.BeginInvoke(new Action(() =>
                {
                    txtCom.Text += text + "\r\n";
                    // Moving the caret to the end and scrolling keeps the newest text in view.
                    txtCom.SelectionStart = txtCom.TextLength;
                    txtCom.ScrollToCaret();                    
                }));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only the port is closed; the BLESerial object and the timer stay alive, and
            // re-enabling Connect lets a new instance be built. Because DialogResult is Cancel,
            // the click also closes the form when it was shown as a dialog, which runs
            // FormClosing.
            if (_BLEDevices != null) _BLEDevices.Close();
            btnConnect.Enabled = true;
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // Peers returns a copy made under the lock, so the serial thread can add peers while
            // this loop runs. Rows are matched by MAC in column 1: a known peer only gets its RSSI
            // refreshed, a new one gets a row, and rows are never removed here.
            foreach (var peer in _BLEDevices.Peers)
            {
                bool found = false;
                for (int i = 0; i < lstPeers.Items.Count; i++)
                {
                    if (lstPeers.Items[i].SubItems[1].Text == peer.Value.MACAddress)
                    {
                        found = true;
                        lstPeers.Items[i].SubItems[2].Text = peer.Value.RSSI.ToString();
                        break;
                    }
                }
                if (!found)
                {
                    var item = new ListViewItem(peer.Value.Name);
                    item.SubItems.Add(peer.Value.MACAddress);
                    item.SubItems.Add(peer.Value.RSSI.ToString());
                    lstPeers.Items.Add(item);
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The bridge table is cleared too; otherwise the next tick would add every known peer
            // back.
            if(_BLEDevices!=null) _BLEDevices.Clear();
            lstPeers.Items.Clear();
            txtCom.Clear();
        }

        private void lstPeers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var lv = (ListView)sender;
            var item = lv.HitTest(e.Location).Item;
            if (item != null)
            {
                if (chkQuickTest.Checked)
                {
                    txtCom.Clear();
                }
                // Rows only exist after Connect started the timer, so _BLEDevices is set here; the
                // MAC comes from column 1.
                _BLEDevices.Connect(item.SubItems[1].Text);
            }
        }

        private void btnCommand_Click(object sender, EventArgs e)
        {
            // Shared by the three fixed command buttons; each Tag holds the command text, e.g.
            // "#GT=100".
            string command = (sender as Button).Tag.ToString();
            if (_BLEDevices != null) _BLEDevices.Send(command);
        }

        private void BLEConnectorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler ignores its arguments, so null is passed.
            btnClear_Click(null, null);
            if (_BLEDevices != null) _BLEDevices.Close();
            refreshTimer.Stop();
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            if (_BLEDevices != null) _BLEDevices.DisConnect();
        }

        private void txtCom_DoubleClick(object sender, EventArgs e)
        {
            txtCom.Clear();
        }

        private void bntGo_Click(object sender, EventArgs e)
        {
            if (_BLEDevices != null) _BLEDevices.Send(txtSend.Text.Trim());
        }

        private void txtShortCuts_TextChanged(object sender, EventArgs e)
        {
            // Rebuilt on every edit: each line becomes a button whose text and Tag are the trimmed
            // line, which also drops the '\r' of CRLF endings. Buttons are stacked 23 px apart
            // from y=1, so three lines give y=1, 24 and 47. Empty text still yields one blank
            // button, because splitting "" returns one empty element.
            panelBtn.Controls.Clear();
            var commands = txtShortCuts.Text.Trim().Split(new char[] { '\n' });
            int y = 1;
            foreach (var com in commands)
            {
                var btn = new Button();
                btn.Text = com.Trim();
                btn.Tag = com.Trim();
                btn.Location = new System.Drawing.Point(0, y);
                btn.Size = new System.Drawing.Size(panelBtn.Width - 20, 23);
                btn.Click += new EventHandler(Btn_Click);
                panelBtn.Controls.Add(btn);
                y += 23;
            }
        }

        void Btn_Click(object sender, EventArgs e)
        {
            // Same as btnCommand_Click: the Tag set in txtShortCuts_TextChanged is sent as one
            // line.
            string command = (sender as Button).Tag.ToString();
            if (_BLEDevices != null) _BLEDevices.Send(command);
        }
    }
}
