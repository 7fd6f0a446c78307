/*
 * Base control that drives a device over a queued TCP connection. Connect wires up the
 * connection's events, and commands are queued with a trailing newline. A one-second timer
 * re-sends the poll commands while connected. Connection events are passed to the UI thread before
 * they reach the virtual hooks that derived controls override.
 */
using System;
using System.Windows.Forms;
using ControlConfigHandler;

namespace RemoteHandler
{
    public class RemoteControlBase : UserControl
    {
        protected Device _Device;
        protected TCPQueueConnection _Connection;
        protected TextLogForm _Log = null;
        /// <summary>
        /// Elapsed is raised on a thread-pool thread, so the tick only queues commands and touches
        /// no controls.
        /// </summary>
        private System.Timers.Timer _PeriodicalTimer;
        
        private string pollData = "";
        /// <summary>
        /// An empty string stops polling and any other value starts it; connect and disconnect also
        /// start and stop the timer, whatever this holds.
        /// </summary>
        protected string PollData
        {
            get { return pollData; }
            set { pollData = value; if (pollData.Length == 0) _PeriodicalTimer.Stop(); else _PeriodicalTimer.Start(); }
        }

        public int CurrentMotor { get; set; } = 0;

        public RemoteControlBase()
        {
            _PeriodicalTimer = new System.Timers.Timer();
            _PeriodicalTimer.Interval = 1000;
            _PeriodicalTimer.Elapsed += _PeriodicalTimer_Tick;
        }

        /// <summary>
        /// If the poll command contains "idle", it and two requests go to the read queue; otherwise
        /// it and four requests go to the write queue.
        /// </summary>
        private void _PeriodicalTimer_Tick(object sender, EventArgs e)
        {
            if (!PollData.Contains("idle"))
            {
                SendWriteData(PollData);
                SendWriteData("#GR=10005");
                SendWriteData("#GR=12000");
                SendWriteData("#GR=14006");
                SendWriteData("#GR=3004");
            }
            else
            {
                SendReadData(PollData);
                SendReadData("#GR=14006");
                SendReadData("#GR=3004");
            }
        }

        /// <summary>
        /// Handlers are attached before Connect() so no connection event can be raised before they
        /// are in place.
        /// </summary>
        public void Connect(string address, ushort port)
        {
            _Connection = new TCPQueueConnection(address, port);
            _Connection.SemaphoreString = "#OK";
            _Connection.DeviceMessageReceived += _Connection_DeviceMessageReceived;
            _Connection.DeviceMessageSent += _Connection_DeviceMessageSent;
            _Connection.DeviceConnectedEvent += _Connection_DeviceConnectedEvent;
            _Connection.DeviceDisconnectedEvent += _Connection_DeviceDisconnectedEvent;
            _Connection.DeviceFailedToConnectEvent += _Connection_DeviceFailedToConnectEvent;
            _Connection.Connect();
        }

        public void Disconnect()
        {
            // Stopping the timer first keeps a tick from queueing onto the connection after it is
            // set to null below.
            _PeriodicalTimer.Stop();
            _Connection.Disconnect();
            _Connection = null;
        }

        public void SendWriteData(string data)
        {
            // For example "#GR=3004" is queued as "#GR=3004\n". Connect must have run first, as
            // _Connection is used without a null check.
            if (!data.EndsWith("\n"))
            {
                data += "\n";
            }

            _Connection.AddWriteQ(data, 0);
        }

        public void SendReadData(string data)
        {
            if (!data.EndsWith("\n"))
            {
                data += "\n";
            }

            _Connection.AddReadQ(data, 0);
        }

        protected virtual void DeviceFailedToConnectEvent(TCPQueueConnection dev)
        {

        }

        /// <summary>
        /// When raised off the UI thread this goes through BeginInvoke, so overrides can touch
        /// controls.
        /// </summary>
        private void _Connection_DeviceFailedToConnectEvent(TCPQueueConnection dev)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { DeviceFailedToConnectEvent(dev); }));
            }
            else
            {
                DeviceFailedToConnectEvent(dev);
            }
        }

        protected virtual void DeviceDisconnectedEvent(TCPQueueConnection dev)
        {

        }

        protected virtual void _Connection_DeviceDisconnectedEvent(TCPQueueConnection dev)
        {
            // Polling stops at once on the raising thread, before the hook is queued.
            _PeriodicalTimer.Stop();
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { DeviceDisconnectedEvent(dev); }));
            }
            else
            {
                DeviceDisconnectedEvent(dev);
            }
        }

        public void CloseConnection()
        {
            // Unlike Disconnect, this checks for null and leaves the timer and field alone, so
            // Dispose can call it whether or not Connect ran.
            if (_Connection != null) _Connection.CloseTCPConnection();
        }

        protected virtual void DeviceConnectedEvent(TCPQueueConnection dev)
        {

        }

        protected virtual void _Connection_DeviceConnectedEvent(TCPQueueConnection dev)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { _PeriodicalTimer.Start(); DeviceConnectedEvent(dev); }));
            }
            else
            {
                // The timer starts in both branches, before the override runs.
                _PeriodicalTimer.Start();
                DeviceConnectedEvent(dev);
            }
        }

        protected override void Dispose(bool disposing)
        {
            CloseConnection();
            base.Dispose(disposing);
        }

        private void _Connection_DeviceMessageReceived(TCPQueueConnection dev, string message)
        {
            // Messages are dropped until a Device is set, and parsing runs on whatever thread
            // raised the event.
            if (_Device == null) return;
            _Device.ParseTextMessage(message);
            if (_Log != null)
            {
                // _Log is checked again inside the delegate because it may be cleared before the
                // UI thread runs it.
                this.BeginInvoke(new Action(() => { if (_Log != null) _Log.AddText(">>>>>" + message); }));
            }
        }

        private void _Connection_DeviceMessageSent(TCPQueueConnection dev, string message)
        {
            if (_Log != null)
            {
                // Sent lines get "<<<<<<" and received ones ">>>>>", so the log shows each line's
                // direction.
                this.BeginInvoke(new Action(() => { if (_Log != null) _Log.AddText("<<<<<<" + message); }));
            }
        }
    }
}
