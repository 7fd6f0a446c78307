/*
 * Opens a SerialPort when the Open toggle is checked and closes it when unchecked, while a 50 ms
 * timer drains the bytes that have arrived into the log. Send, or Return in the input box, writes
 * the input either as ASCII text or as parsed hex bytes. All port state lives in one field that is
 * null while the port is closed; the timer and Send check it before using the port. Errors are
 * written into the log instead of propagating.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ServiceApplication
{
    /// <summary>
    /// Serial terminal on one port (also the Wi-Fi module tool). Text is sent with CR LF; in hex mode
    /// the input is read as hex bytes and received bytes are shown as hex. The port is polled by a
    /// timer, as Mono's SerialPort raises no DataReceived.
    /// </summary>
    public class SerialTerminalForm : Form
    {
        private SerialPort _SerialPort;

        public string Port
        {
            get { return cmbPort.Text; }
            set { cmbPort.Text = value ?? ""; }
        }

        public SerialTerminalForm()
        {
            InitializeComponent();
            // Sorts by the digits in each name, so COM10 comes after COM9 rather than between COM1
            // and COM2. The leading "0" makes a name with no digits parse as 0.
            cmbPort.Items.AddRange(SerialPort.GetPortNames().OrderBy(p => Convert.ToInt32("0" + new string(p.Where(char.IsDigit).ToArray()))).ToArray());
        }

        private void chkOpen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkOpen.Checked)
                {
                    // A non-numeric baud text makes int.Parse throw, which lands in the catch just
                    // like a failed open.
                    _SerialPort = new SerialPort(Port, int.Parse(cmbBaud.Text));
                    _SerialPort.Open();
                    Text = "Serial terminal - " + Port;
                    pollTimer.Start();
                }
                else
                    ClosePort();
            }
            catch (Exception ex)
            {
                ClosePort();
                // Unchecking raises this handler again, which runs ClosePort once more on the
                // already null port before the error is logged.
                chkOpen.Checked = false;
                txtLog.AppendText("[" + ex.Message + "]\r\n");
            }
            chkOpen.Text = chkOpen.Checked ? "Close" : "Open";
        }

        private void ClosePort()
        {
            // Stopping the timer first keeps a tick from reading a port that is closing.
            pollTimer.Stop();
            if (_SerialPort != null) _SerialPort.Close();
            _SerialPort = null;
        }

        private void pollTimer_Tick(object sender, EventArgs e)
        {
            if (_SerialPort == null || _SerialPort.BytesToRead == 0) return;
            // Reads only the count reported as available, so a tick does not wait for more data.
            // Only the first n bytes read are shown.
            var data = new byte[_SerialPort.BytesToRead];
            int n = _SerialPort.Read(data, 0, data.Length);
            // Hex output looks like "0D 0A " with a trailing space, so successive reads stay
            // apart. ASCII decoding shows bytes above 127 as '?'.
            txtLog.AppendText(chkHex.Checked ? BitConverter.ToString(data, 0, n).Replace("-", " ") + " " : Encoding.ASCII.GetString(data, 0, n));
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (_SerialPort == null) return;
            try
            {
                // Hex tokens are split on spaces or commas, so "0a,FF 1" sends 0x0A 0xFF 0x01 with
                // no CR LF added. A non-hex token, or one above FF, throws before anything is
                // written.
                byte[] data = chkHex.Checked
                    ? txtSend.Text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray()
                    : Encoding.ASCII.GetBytes(txtSend.Text + "\r\n");
                _SerialPort.Write(data, 0, data.Length);
                // In hex mode the "< " prefix precedes the reply bytes that the timer appends.
                txtLog.AppendText(chkHex.Checked ? "\r\n> " + txtSend.Text + "\r\n< " : "> " + txtSend.Text + "\r\n");
            }
            catch (Exception ex)
            {
                txtLog.AppendText("[" + ex.Message + "]\r\n");
            }
        }

        private void txtSend_KeyDown(object sender, KeyEventArgs e)
        {
            // Return sends the same data as the Send button.
            if (e.KeyCode == Keys.Return) btnSend_Click(sender, e);
        }

        private void SerialTerminalForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClosePort();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the poll timer, so disposing the container disposes the timer too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.ComboBox cmbBaud;
        private System.Windows.Forms.CheckBox chkOpen;
        private System.Windows.Forms.CheckBox chkHex;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Timer pollTimer;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.cmbBaud = new System.Windows.Forms.ComboBox();
            this.chkOpen = new System.Windows.Forms.CheckBox();
            this.chkHex = new System.Windows.Forms.CheckBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.pollTimer = new System.Windows.Forms.Timer(this.components);
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.chkHex);
            this.panelTop.Controls.Add(this.chkOpen);
            this.panelTop.Controls.Add(this.cmbBaud);
            this.panelTop.Controls.Add(this.cmbPort);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(584, 32);
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(6, 5);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(150, 21);
            // 
            // cmbBaud
            // 
            this.cmbBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.cmbBaud.Location = new System.Drawing.Point(162, 5);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new System.Drawing.Size(90, 21);
            this.cmbBaud.Text = "115200";
            // 
            // chkOpen
            // 
            this.chkOpen.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkOpen.Location = new System.Drawing.Point(258, 4);
            this.chkOpen.Name = "chkOpen";
            this.chkOpen.Size = new System.Drawing.Size(75, 23);
            this.chkOpen.Text = "Open";
            this.chkOpen.CheckedChanged += new System.EventHandler(this.chkOpen_CheckedChanged);
            // 
            // chkHex
            // 
            this.chkHex.Location = new System.Drawing.Point(345, 6);
            this.chkHex.Name = "chkHex";
            this.chkHex.Size = new System.Drawing.Size(60, 20);
            this.chkHex.Text = "Hex";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.txtSend);
            this.panelBottom.Controls.Add(this.btnSend);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(584, 26);
            // 
            // txtSend
            // 
            this.txtSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSend.Name = "txtSend";
            this.txtSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSend_KeyDown);
            // 
            // btnSend
            // 
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 26);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // pollTimer
            // 
            this.pollTimer.Interval = 50;
            this.pollTimer.Tick += new System.EventHandler(this.pollTimer_Tick);
            // 
            // SerialTerminalForm
            // 
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Name = "SerialTerminalForm";
            this.Text = "Serial terminal";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SerialTerminalForm_FormClosed);
            this.panelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
