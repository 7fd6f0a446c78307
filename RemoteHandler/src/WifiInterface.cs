/*
 * Sends text commands to a device over a serial port and collects its text replies. The
 * constructor opens the port from the given ConnectionConfig. Replies come in either through the
 * port's DataReceived handler or, during SendSync, by direct polling. Both paths buffer text until
 * it ends in CR or LF, raise DataReceivedEvent with the whole buffer, then scan its lines and set
 * OKReceived on an OK line.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Collections.Generic;

namespace RemoteHandler
{
    public class WifiInterface
    {

        protected ConnectionConfig _ConnectionConfig;

        public delegate void DataReceivedEventDelegate(String text);
        public virtual event DataReceivedEventDelegate DataReceivedEvent;

        public SerialPort _Port;

        public bool OKReceived { get; private set; }

        Dictionary<UInt16, UInt16> _Registers = new Dictionary<ushort, ushort>();

        public Dictionary<UInt16, UInt16> Registers { get => _Registers; set => _Registers = value; }

        /// <summary>
        /// Builds a new config on each call with 115200 baud and one stop bit; other fields, the
        /// port name included, keep ConnectionConfig's initial values.
        /// </summary>
        public static ConnectionConfig DefaultConnectionConfig
        {
            get
            {

                ConnectionConfig con = new ConnectionConfig();
                con.BaudRate = 115200;
                con.StopBits = StopBits.One;
                return con;
            }
        }

        /// <summary>
        /// Construction succeeds even if opening fails; _Port is then null or an unopened port.
        /// </summary>
        public WifiInterface(ConnectionConfig connectionconfig)
        {
            _ConnectionConfig = connectionconfig;
            OpenComPort();
        }

        public void Close()
        {
            // Unsent output and unread input are dropped before the port closes.
            _Port.DiscardInBuffer();
            _Port.DiscardOutBuffer();
            _Port.Close();
        }
        public void Send(string command)
        {
            // Ends the command with a bare LF, whereas SendSync appends CR LF.
            OKReceived = false;
            _Port.Write(command + "\n");
        }

        public Boolean OpenComPort()
        {
            try
            {
                // Closes a port left open by an earlier call before replacing it.
                if (_Port != null && _Port.IsOpen)
                    _Port.Close();
                _Port = null; 
                _Port = new SerialPort(_ConnectionConfig.Port);
                _Port.BaudRate = _ConnectionConfig.BaudRate;
                _Port.DataBits = _ConnectionConfig.DataBits;
                _Port.Handshake = _ConnectionConfig.Handshake;
                _Port.Parity = _ConnectionConfig.Parity;
                _Port.StopBits = _ConnectionConfig.StopBits;
                _Port.ReadTimeout = 200;
                _Port.ErrorReceived += _Port_ErrorReceived;
                _Port.DataReceived += _Port_DataReceived;
                _Port.RtsEnable = _ConnectionConfig.RtsEnable;
                _Port.DtrEnable = _ConnectionConfig.DtrEnable;

                _Port.Open();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public void SendSync(String message)
        {
            int timeout = 0;

            // The handler is detached so that the polling loop is the only reader; it is
            // reattached after the loop ends.
            _Port.DataReceived -= _Port_DataReceived;


            _Port.Write(message + "\r\n");
            // Clearing discards any partial text the handler left behind.
            _DataBuffer = "";
            OKReceived = false;
            // Polls every 10 ms for at most 49 rounds, about half a second, and returns early only
            // once an OK line has been seen.
            while ((++timeout) < 50)
            {
                System.Threading.Thread.Sleep(10);
                if (_Port.BytesToRead == 0)
                    continue;
                _DataBuffer += _Port.ReadExisting();
                // As in the event path, a partial line stays buffered until a later poll completes
                // it.
                if (_DataBuffer.EndsWith("\n") || _DataBuffer.EndsWith("\r"))
                {
                    // send received full string
                    if (DataReceivedEvent != null)
                        DataReceivedEvent(_DataBuffer);
                    String[] commands = _DataBuffer.Split('\n', '\r');
                    foreach (String c in commands)
                    {
                        String line = c.Trim();
                        if (line == "")
                        {
                            continue;
                        }
                        DataReceived(line);
                    }
                    // The buffer is emptied after every complete chunk; only OK ends the wait.
                    if (OKReceived)
                    {
                        _DataBuffer = "";
                        break;
                    }
                    _DataBuffer = "";
                }
            }
            _Port.DataReceived += _Port_DataReceived;
        }
        /// <summary>
        /// Puts ssid and pass in double quotes, followed by the fixed values 6 and 4, and waits for
        /// OK through SendSync.
        /// </summary>
        public void SetAP(string ssid, string pass)
        {
            SendSync("AT+CWSAP=\"" + ssid + "\",\"" + pass + "\",6,4");            
        }

        /// <summary>
        /// Only an exact OK line changes state; other lines reach callers only through
        /// DataReceivedEvent.
        /// </summary>
        private void DataReceived(string data)
        {
            data = data.Trim();
            switch (data.Trim())
            {
                case "OK":
                    OKReceived = true;
                    break;
            }
        }
        string _DataBuffer = "";
        /// <summary>
        /// Runs on the port's event thread with whatever has arrived. Example: "O" and then "K\r\n"
        /// build "OK\r\n", which is raised whole and then split into OK and empty entries, which
        /// are skipped.
        /// </summary>
        private void _Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            _DataBuffer += sp.ReadExisting();
            Console.WriteLine(_DataBuffer);
            if (!_DataBuffer.EndsWith("\n") && !_DataBuffer.EndsWith("\r"))
                return;
                if (DataReceivedEvent != null)
            {
                DataReceivedEvent(_DataBuffer);
            }
            String[] commands = _DataBuffer.Split('\n', '\r');

            foreach (String c in commands)
            {
                String line = c.Trim();
                if (line == "")
                {
                    continue;
                }
                DataReceived(line);
            }
            _DataBuffer = "";
        }

        private void _Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
           
        }
    }
}
