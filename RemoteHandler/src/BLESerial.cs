/*
 * Drives a BLE bridge over a serial port with newline-ended text: it sends AT+CONNECT,
 * AT+DISCONNECT and raw commands, and receives status, register, scan and acknowledgment lines.
 * The constructor opens the port; the port's DataReceived callback buffers text until it ends in a
 * line break, raises DataReceivedEvent with the raw text, then hands each non-empty line to
 * DataReceived. DataReceived updates the connection flags and the register and peer tables and
 * raises the matching events, all on the port's event thread. The two tables are shared with
 * callers and guarded by _Lock, and their properties hand out copies.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace RemoteHandler
{
    public class BLESerial
    {
        public class BLEPeerData
        {
            /// <summary>
            /// Expects "+BLESCAN:" followed by MAC,RSSI,Name and an optional fourth AdvData field;
            /// any other prefix returns null. For "+BLESCAN:11:22:33:44:55:66,-70,Sensor,0201" the
            /// result is MAC "11:22:33:44:55:66", RSSI -70, Name "Sensor", AdvData "0201". Fewer
            /// than three fields or a non-integer RSSI make it throw. Peers built here keep Created
            /// at its default value, since only the three-argument constructor sets it.
            /// </summary>
            public static BLEPeerData Parse(string rawdata)
            {
                BLEPeerData ret = new BLEPeerData();
                if (!rawdata.StartsWith("+BLESCAN:"))
                {
                    return null;
                }
                else
                {
                    rawdata = rawdata.Replace("+BLESCAN:", "");
                    var split = rawdata.Split(new char[] { ',' });
                    if (split.Length > 3) ret.AdvData = split[3];
                    ret.Name = split[2];
                    ret.MACAddress = split[0];
                    ret.RSSI = int.Parse(split[1]);
                    return ret;
                }
            }
            public string MACAddress { get; set; }
            public string Name { get; set; }
            public string AdvData { get; set; }
            public int RSSI { get; set; }
            public DateTime Created { get; private set; }
            public BLEPeerData()
            {
            }
            public BLEPeerData(string mac, string name, int rssi)
            {
                MACAddress = mac;
                Name = name;
                RSSI = rssi;
                Created = DateTime.Now;
            }
        }

        public delegate void DataReceivedEventDelegate(string text);
        public virtual event DataReceivedEventDelegate DataReceivedEvent;

        public delegate void FeatureDataReceivedEventDelegate();
        public virtual event FeatureDataReceivedEventDelegate TXCharachteristicsFoundEvent;
        public virtual event FeatureDataReceivedEventDelegate RXCharachteristicsFoundEvent;
        public virtual event FeatureDataReceivedEventDelegate OKReceivedEvent;
        public virtual event FeatureDataReceivedEventDelegate DisconnectedEvent;


        public bool Connected { get; private set; }
        public bool FoundRX { get; private set; }
        public bool FoundTX { get; private set; }
        /// <summary>
        /// True only while connected and after both AT+FOUNDRX and AT+FOUNDTX have been seen since
        /// the last AT+DISCONNECTED.
        /// </summary>
        public bool HasCharachteristics
        {
            get { return FoundRX && FoundTX && Connected; }
        }
        /// <summary>
        /// Cleared by Send and set again by the next "#OK" line.
        /// </summary>
        public bool OKReceived { get; private set; }

        public Dictionary<string, BLEPeerData> Peers
        {
            // Returns a new dictionary copied under the lock, so callers can enumerate it while
            // the serial thread adds peers; the BLEPeerData objects inside are shared, not copied.
            // Returns null if null was set.
            get { lock (_Lock) return _Peers == null ? null : new Dictionary<string, BLEPeerData>(_Peers); }
            set { lock (_Lock) _Peers = value; }
        }

        public Dictionary<ushort, ushort> Registers
        {
            // Same copy-on-read rule as Peers; keys are register numbers from "#R" lines.
            get { lock (_Lock) return _Registers == null ? null : new Dictionary<ushort, ushort>(_Registers); }
            set { lock (_Lock) _Registers = value; }
        }

        readonly object _Lock = new object();

        Dictionary<string, BLEPeerData> _Peers = new Dictionary<string, BLEPeerData>();
        protected ConnectionConfig _ConnectionConfig;
        public SerialPort _Port;
        Dictionary<ushort, ushort> _Registers = new Dictionary<ushort, ushort>();

        /// <summary>
        /// Builds a new config on each read: 38400 baud and one stop bit, with other settings at
        /// ConnectionConfig's defaults.
        /// </summary>
        public static ConnectionConfig DefaultConnectionConfig { get { return new ConnectionConfig() { BaudRate = 38400, StopBits = StopBits.One }; } }

        /// <summary>
        /// Holds text read since the last line break, because one DataReceived callback may deliver
        /// only part of a line.
        /// </summary>
        string _DataBuffer = "";

        public BLESerial(ConnectionConfig connectionconfig)
        {
            _ConnectionConfig = connectionconfig;
            // OpenComPort's result is not checked here; Connect, DisConnect and Send need the port
            // to be open.
            OpenComPort();
        }

        public void Close()
        {
            if (_Port != null && _Port.IsOpen)
            {
                // Pending input and output are dropped before closing; the IsOpen guard makes
                // repeated calls do nothing.
                _Port.DiscardInBuffer();
                _Port.DiscardOutBuffer();
                _Port.Close();
            }
        }

        public void Clear()
        {
            lock (_Lock) _Peers.Clear();
        }

        public void Connect(string mac)
        {
            // Connected turns true only when the bridge answers with an AT+CONNECTED line.
            Connected = false;
            _Port.Write("AT+CONNECT=" + mac + "\n");
        }
        public void DisConnect()
        {
            Connected = false;
            _Port.Write("AT+DISCONNECT\n");
        }

        public void Send(string command)
        {
            // Reset before writing so that a following "#OK" line marks this command as
            // acknowledged.
            OKReceived = false;
            _Port.Write(command + "\n");           
        }

        public void AddPeer(BLEPeerData peer)
        {
            if (peer == null) return;
            lock (_Lock)
            {
                // Keyed by MAC: a repeat scan result only refreshes RSSI, keeping the first Name
                // and AdvData. A null from a failed Parse is dropped above.
                if (!_Peers.ContainsKey(peer.MACAddress))
                {
                    _Peers.Add(peer.MACAddress, peer);
                }
                else
                {
                    _Peers[peer.MACAddress].RSSI = peer.RSSI;
                }
            }
        }

        public string GetMACByName(string name)
        {
            lock (_Lock)
            {
                // Returns a MAC only when exactly one peer has the name; none or several give an
                // empty string.
                if (_Peers.Count(c => c.Value.Name == name) == 1)
                {
                    return _Peers.First(c => c.Value.Name == name).Value.MACAddress;
                }
                else return "";
            }
        }

        public bool OpenComPort()
        {
            try
            {
                // Reopening first closes any port already open. Any exception in the setup, such
                // as a missing or busy port, makes the method return false.
                if (_Port != null && _Port.IsOpen) _Port.Close();
                _Port = null;
                _Port = new SerialPort(_ConnectionConfig.Port);

                _Port.BaudRate = _ConnectionConfig.BaudRate;
                _Port.DataBits = _ConnectionConfig.DataBits;
                _Port.Handshake = _ConnectionConfig.Handshake;
                _Port.Parity = _ConnectionConfig.Parity;
                _Port.StopBits = _ConnectionConfig.StopBits;
                _Port.ReadTimeout = 200;
                _Port.ErrorReceived += new SerialErrorReceivedEventHandler(_Port_ErrorReceived);
                _Port.DataReceived += new SerialDataReceivedEventHandler(_Port_DataReceived);
                _Port.RtsEnable = _ConnectionConfig.RtsEnable;
                _Port.DtrEnable = _ConnectionConfig.DtrEnable;
                _Port.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        void DataReceived(string data)
        {
            // Lines are matched exactly after trimming, in the order below; lines matching no
            // branch are ignored here, though they were already passed raw to DataReceivedEvent.
            data = data.Trim();
            if (data.StartsWith("AT+"))
            {
                if (data == "AT+CONNECTED")
                {
                    Connected = true;
                }
                else if(data=="AT+DISCONNECTED")
                {
                    Connected = false;
                    // Both found flags are cleared so HasCharachteristics stays false until the
                    // characteristics are reported again after a new connection.
                    FoundRX = false;
                    FoundTX = false;
                    if (DisconnectedEvent != null) DisconnectedEvent();
                }
                else if (data == "AT+FOUNDRX")
                {
                    FoundRX = true;
                    if (RXCharachteristicsFoundEvent != null) RXCharachteristicsFoundEvent();
                }
                else if (data == "AT+FOUNDTX")
                {
                    FoundTX = true;

                    if (TXCharachteristicsFoundEvent!=null) TXCharachteristicsFoundEvent();
                }
            }
            else if (data.StartsWith("#R"))
            {
                // A line like "#R12=345" stores value 345 under register 12, replacing any earlier
                // value. A missing '=' or a number outside 0 to 65535 makes the indexing or
                // ushort.Parse throw.
                var fixdata = data.Replace("#R", "");
                string[] parts = fixdata.Split(new char[] { '=' });

                ushort register = ushort.Parse(parts[0]);
                ushort value = ushort.Parse(parts[1]);

                lock (_Lock)
                {
                    if (_Registers.ContainsKey(register))
                    {
                        _Registers[register] = value;
                    }
                    else
                    {
                        _Registers.Add(register, value);
                    }
                }
            }
            else if (data.StartsWith("+BLESCAN:"))
            {                
                AddPeer(BLEPeerData.Parse(data));
            }
            else if(data.Trim()=="#OK")
            {
                OKReceived = true;
                if (OKReceivedEvent != null)
                {
                    OKReceivedEvent();
                }
            }
            

        }

        void _Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            var port = (SerialPort)sender;
            _DataBuffer += port.ReadExisting();
            // Waits for more input unless the buffer ends in a line break; e.g. "AT+CONN" is held
            // until "ECTED\r\n" arrives.
            if (!_DataBuffer.EndsWith("\n") && !_DataBuffer.EndsWith("\r")) return;
            // Subscribers get the whole buffer, which may hold several lines and their line
            // breaks.
            if (DataReceivedEvent != null) DataReceivedEvent(_DataBuffer);
            // Splitting on both CR and LF leaves empty pieces between "\r\n" pairs; these are
            // skipped below.
            var split = _DataBuffer.Split(new char[] { '\n', '\r' });
            foreach (var s in split)
            {
                string d = s.Trim();
                if (d == "")
                {
                    continue;
                }
                DataReceived(d);
            }
            // Cleared only after all lines are dispatched; no partial line is lost, because the
            // buffer ended in a line break.
            _DataBuffer = "";
        }

        void _Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {

        }
    }
}
