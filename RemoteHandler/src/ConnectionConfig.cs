/*
 * Holds the settings for a serial-port link and a cloud websocket link; the constructor fills in
 * fixed serial defaults and the cloud address.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace RemoteHandler
{
    public class ConnectionConfig
    {
        public string Port { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public System.IO.Ports.StopBits StopBits { get; set; }
        public System.IO.Ports.Handshake Handshake { get; set; }

        public System.IO.Ports.Parity Parity { get; set; }
        public bool RtsEnable { get; set; }
        public bool DtrEnable { get; set; }

        public string CloudAddress { get; set; }
        /// <summary>
        /// CloudID and CloudKey are static, so every instance reads and writes the same values, and
        /// the constructor leaves both untouched.
        /// </summary>
        public static Guid CloudID { get; set; }
        public static string CloudKey { get; set; } = "";
        /// <summary>
        /// Starts false and the constructor does not change it.
        /// </summary>
        public bool CloudConnect { get; set; } = false;

        public ConnectionConfig()
        {
            Port      = "COM6";
            BaudRate  = 57600;
            DataBits  = 8;
            StopBits  = System.IO.Ports.StopBits.Two;
            Handshake = System.IO.Ports.Handshake.None;
            Parity    = System.IO.Ports.Parity.None;
            RtsEnable = false;
            DtrEnable = false;
            CloudAddress = @"wss://cloudconnect.example:443/ws-device";
        }
    }
}
