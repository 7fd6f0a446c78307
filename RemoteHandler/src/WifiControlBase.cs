/*
 * A Windows Forms user control base that owns one ClientConnection, forwards its connection events
 * to the UI thread as overridable hooks, and passes each received text message to _Device for
 * parsing. Connect creates and opens the connection and must precede SendData, Disconnect and
 * sending through PollData.
 */
using System;
using System.Windows.Forms;

namespace RemoteHandler
{
    public class WifiControlBase : UserControl
    {

        protected Device _Device;
        private ClientConnection _Connection;
        /// <summary>
        /// The value is stored even without a connection; with one, it is copied to the connection
        /// and sent once. Connect does not hand an earlier stored value to a new connection.
        /// </summary>
        public string PollData
        {
            set
            {
                _PollData = value;
                if(_Connection == null) return;
                _Connection.PollData = _PollData;
                _Connection.SendData(_PollData);
            }
            get=> _PollData;
        }
        string _PollData = "";
        public int CurrentMotor { get; set; } = 0;

        public WifiControlBase()
        {
        }
        /// <summary>
        /// Handlers are attached before opening so that events raised by the open are caught.
        /// </summary>
        public void Connect(string address, int port)
        {
            _Connection = new ClientConnection(address, port);
            _Connection.DeviceMessageReceived += _Connection_DeviceMessageReceived;
            _Connection.DeviceConnectedEvent += _Connection_DeviceConnectedEvent;
            _Connection.DeviceDisconnectedEvent += _Connection_DeviceDisconnectedEvent;
            _Connection.DeviceFailedToConnectEvent += _Connection_DeviceFailedToConnectEvent;
            _Connection.OpenTCPConnection();
        }

        /// <summary>
        /// Requires a prior Connect; afterwards the field is null, so CloseConnection does nothing.
        /// </summary>
        public void Disconnect()
        {
            _Connection.CloseTCPConnetion();
            _Connection = null;
        }
        /// <summary>
        /// Precondition: Connect has been called and Disconnect has not.
        /// </summary>
        public void SendData(string data)
        {
               _Connection.SendData(data);
        }

        protected virtual void DeviceFailedToConnectEvent(ClientConnection dev)
        {
        }
        /// <summary>
        /// Connection events can arrive off the UI thread. BeginInvoke queues the hook to the
        /// control's thread without blocking the caller, so overrides may touch controls.
        /// </summary>
        private void _Connection_DeviceFailedToConnectEvent(ClientConnection dev)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    DeviceFailedToConnectEvent(dev);
                }));
            }
            else
            {
                DeviceFailedToConnectEvent(dev);
            }
        }
        protected virtual void DeviceDisconnectedEvent(ClientConnection dev)
        {
        }
        protected virtual void _Connection_DeviceDisconnectedEvent(ClientConnection dev)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    DeviceDisconnectedEvent(dev);
                }));
            }
            else
            {
                DeviceDisconnectedEvent(dev);
            }
        }

        public void CloseConnection()
        {
            if(_Connection != null) _Connection.CloseTCPConnetion();
        }
        protected virtual void DeviceConnectedEvent(ClientConnection dev)
        {
        }
        protected virtual void _Connection_DeviceConnectedEvent(ClientConnection dev)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    DeviceConnectedEvent(dev);
                }));
            }
            else
            {
                DeviceConnectedEvent(dev);
            }
        }

        /// <summary>
        /// Closes any connection before base disposal, whatever the disposing flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CloseConnection();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Messages are ignored until a derived class assigns _Device.
        /// </summary>
        private void _Connection_DeviceMessageReceived(string message)
        {
            if (_Device == null) return;
            _Device.ParseTextMessage(message);
        }
    }
}
