/*
 * Keeps one TCP client connection to a fixed address and port and feeds it from two in-memory
 * queues through a dedicated background thread. Callers enqueue with AddWriteQ or AddReadQ, and
 * the thread takes write-queue items before read-queue items. While connected, it writes each item
 * to the stream and then blocks on a send gate until a reply opens it or up to five seconds pass.
 * Incoming bytes are gathered by a chained asynchronous read until the text ends in a newline,
 * then split into lines that are raised as events and may reopen the send gate. Timers bound
 * connection attempts and reply waits, and they schedule reconnects with a growing delay.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.Text;
using Timer = System.Timers.Timer;

namespace RemoteHandler
{
    public class TCPQueueConnection
    {
        /// <summary>
        /// Lower-priority queue: the worker dequeues from it only when _WriteQueue is empty.
        /// </summary>
        private Queue<MessageItem> _ReadQueue = new Queue<MessageItem>();
        /// <summary>
        /// Higher-priority queue, always drained first by WorkingThreadMethod.
        /// </summary>
        private Queue<MessageItem> _WriteQueue = new Queue<MessageItem>();
        /// <summary>
        /// Loop flag for the worker thread; Disconnect clears it, which also makes
        /// DataReceivedCallback stop rearming reads.
        /// </summary>
        private bool ThreadRunAllowed = false;
        /// <summary>
        /// Guards enqueue in AddReadQ/AddWriteQ and dequeue in the worker, which run on different
        /// threads.
        /// </summary>
        private object _QueueMutex = new object();
        /// <summary>
        /// Reply line that reopens the send gate; the split line is compared untrimmed and must be
        /// equal exactly. When empty, any newline-terminated chunk reopens the gate.
        /// </summary>
        public string SemaphoreString { set; get; } = "";
        /// <summary>
        /// Static, so shared by every instance; the constructor copies it into the reply timer's
        /// interval, so changing Timeout afterwards affects only instances created later.
        /// </summary>
        static ushort _Timeout = 1000;
        private Thread _CommThread;
        public event EventHandler ConnectionLost { add { _ConnectionLost += value; } remove { _ConnectionLost -= value; } }
        public delegate void DeviceConnectionEventDelegate(TCPQueueConnection dev);
        public event DeviceConnectionEventDelegate DeviceConnectedEvent;
        public event DeviceConnectionEventDelegate DeviceFailedToConnectEvent;
        public event DeviceConnectionEventDelegate DeviceDisconnectedEvent;
        public delegate void DeviceMessageReceivedDelegate(TCPQueueConnection dev, string message);
        public event DeviceMessageReceivedDelegate DeviceMessageReceived;
        public event DeviceMessageReceivedDelegate DeviceMessageSent;

        /// <summary>
        /// Auto-reset signal the worker waits on when both queues are empty; each enqueue sets it,
        /// and so does Disconnect.
        /// </summary>
        private EventWaitHandle QueueSemaphore;
        public class MessageItem
        {
            public string MessageText { get => Encoding.UTF8.GetString(Message); }
            public byte[] Message { get; set; }
            public UInt16 WaitAfter { get; set; }

            public MessageItem(byte[] message, UInt16 waitafter)
            {
                WaitAfter = waitafter;
                Message = message;
            }
        }

        protected IPAddress _IP;
        protected UInt16 _Port;

        public UInt16 Timeout { get => _Timeout; set => _Timeout = value; }

        protected TcpClient _TCPClient = null;
        protected NetworkStream _TCPStream = null;
        /// <summary>
        /// Send gate. Because it is auto-reset, one Set releases one WaitOne. It is set by a
        /// matching reply, by the first three reply timeouts and by Disconnect, and reset on each
        /// connect attempt.
        /// </summary>
        private EventWaitHandle _SendSemaphore;

        /// <summary>
        /// One-shot timer started before each write and stopped when any read completes; firing
        /// means no data arrived within Timeout ms.
        /// </summary>
        private Timer _TimeoutTimer;
        /// <summary>
        /// Repeating 5-second timer started with each connect attempt; if ConnectedCallback has not
        /// stopped it, it reports failure and schedules a retry.
        /// </summary>
        protected Timer _ConnectTimer = null;

        /// <summary>
        /// One-shot timer; StartReconnecting sets its interval before each retry.
        /// </summary>
        protected Timer _ReconnectTimer = null;
        /// <summary>
        /// Missed replies since the last reset; a successful reply does not clear it, so the fourth
        /// miss in total rebuilds the connection.
        /// </summary>
        protected Byte _SendFailCounter = 0;

        private Boolean _Connected = false;
        public bool Connected { get => _Connected; }
        /// <summary>
        /// Receive buffer reused by every BeginRead; a new read is armed only after the previous
        /// one's bytes have been decoded.
        /// </summary>
        private byte[] _Buffer = new byte[2048];
        /// <summary>
        /// Decoded text accumulated across reads until it ends with a newline.
        /// </summary>
        private string _AllReceivedFragments = "";

        /// <summary>
        /// Retries scheduled since the last connect callback; it scales the retry delay.
        /// </summary>
        private UInt32 _ConnectCounter = 0;
        EventHandler _ConnectionLost = null;

        /// <summary>
        /// Throws on an unparsable address, builds the three timers and starts the worker thread,
        /// but does not connect: Connect must be called before queued items are sent.
        /// </summary>
        public TCPQueueConnection(string ip, UInt16 port)
        {
            if (!IPAddress.TryParse(ip, out _IP))
                throw new Exception("Invalid IP:" + ip);

            _SendSemaphore = new EventWaitHandle(true, EventResetMode.AutoReset);
            _Port = port;
            _ConnectTimer = new Timer();
            _ConnectTimer.Interval = 5000;
            _ConnectTimer.AutoReset = true;
            _ConnectTimer.Elapsed += _ConnectTimer_Elapsed;

            _TimeoutTimer = new Timer();
            _TimeoutTimer.Interval = Timeout;
            _TimeoutTimer.AutoReset = false;
            _TimeoutTimer.Elapsed += _TimeoutTimer_Elapsed;

            _ReconnectTimer = new Timer();
            _ReconnectTimer.Interval = 5000;
            _ReconnectTimer.AutoReset = false;
            _ReconnectTimer.Elapsed += _ReconnectTimer_Elapsed;
            // Set before Start so the worker's loop condition holds on its first check.
            ThreadRunAllowed = true;
            _CommThread = new Thread(new ThreadStart(WorkingThreadMethod));
            _CommThread.Priority = ThreadPriority.Highest;
            _CommThread.IsBackground = true;
            _CommThread.Name = "TCP Client Thread " + ip;
            // Created before Start because the worker waits on it as soon as it finds both queues
            // empty.
            QueueSemaphore = new EventWaitHandle(false, EventResetMode.AutoReset);
            _CommThread.Start();
        }


        void StartReconnecting()
        {
            // The delay grows by 5 s per scheduled retry: the 1st waits 5000 ms, the 2nd 10000 ms,
            // and the 60th and later are capped at 300000 ms. The lower clamp keeps at least 5000
            // ms if the product wraps around.
            uint Delay = ++_ConnectCounter * 5000;
            if (Delay < 5000)
                Delay = 5000;
            if (Delay > 300000)
                Delay = 300000;

            // Stopping before changing Interval makes the new delay count from now.
            _ReconnectTimer.Stop();
            _ReconnectTimer.Interval = Delay;
            _ReconnectTimer.Start();
        }

        private void _ReconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _ReconnectTimer.Stop();
            _SendSemaphore.Reset();
            Connect();
        }

        private void _ConnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DeviceFailedToConnectEvent?.Invoke(this);
            CloseTCPConnection();
            StartReconnecting();
        }

        /// <summary>
        /// Runs when no read completes within Timeout ms of a write. The first three misses reopen
        /// the gate so the worker moves on. The fourth resets the counter, drops the connection and
        /// schedules a reconnect, leaving the gate closed.
        /// </summary>
        private void _TimeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {            
            _TimeoutTimer.Stop();
            _SendFailCounter++;
            if (_SendFailCounter == 4)
            {
                _SendFailCounter = 0;
                CloseTCPConnection();
                StartReconnecting();                
            }
            else
                _SendSemaphore.Set();
        }

        /// <summary>
        /// Starts an asynchronous connect on a new TcpClient and keeps the send gate closed and
        /// _Connected false until ConnectedCallback succeeds; the connect timer bounds the attempt
        /// to 5 s.
        /// </summary>
        public virtual void Connect()
        {
            try
            {
                _SendSemaphore.Reset();
                _Connected = false;
                
                _TCPClient = new TcpClient();
                _ReconnectTimer.Stop();
                _ConnectTimer.Start();
                _TCPClient.BeginConnect(_IP, _Port, ConnectedCallback, _TCPClient);
            }
            catch (Exception ex)
            {
                _Connected = false;
            }
        }
        /// <summary>
        /// Completion of BeginConnect, called for failed attempts too. _ConnectCounter is reset
        /// before the outcome is checked, so a retry after a failed attempt also waits 5 s.
        /// </summary>
        private void ConnectedCallback(IAsyncResult ar)
        {
            try
            {                
                _ConnectCounter = 0;
                _ConnectTimer.Stop();
                _ReconnectTimer.Stop();
                // A failed attempt leaves Connected false, so the callback schedules a retry
                // without calling EndConnect.
                if (_TCPClient == null || (_TCPClient != null && !_TCPClient.Connected))
                {
                    StartReconnecting();
                    return;
                }
                _TCPClient.EndConnect(ar);
                _TCPStream = _TCPClient.GetStream();
                // Arms the first read; each DataReceivedCallback arms the next.
                _TCPStream.BeginRead(_Buffer, 0, _Buffer.Length, DataReceivedCallback, null);
                // With the gate closed, the first write after connecting waits for a reply, the
                // reply timeout or 5 s before the next write.
                _SendSemaphore.Reset();
                _Connected = true;
                DeviceConnectedEvent?.Invoke(this);
            }
            catch (Exception ex)
            {
                CloseTCPConnection();
                StartReconnecting();
            }
        }

        

        /// <summary>
        /// Releases stream and client and raises DeviceDisconnectedEvent even when nothing was
        /// open, but leaves timers, queues and the worker running; callers pair it with
        /// StartReconnecting to retry. Close errors are swallowed and _Connected is cleared
        /// regardless.
        /// </summary>
        public void CloseTCPConnection() // clear only tcpcommunications
        {
            try
            {
                if (_TCPStream != null)
                {
                    _TCPStream.Flush();
                    _TCPStream.Close();
                    _TCPStream.Dispose();
                    _TCPStream = null;
                }
                if (_TCPClient != null)
                {
                    _TCPClient.Close();
                    _TCPClient = null;
                }
                DeviceDisconnectedEvent?.Invoke(this);
            }
            catch (Exception ex)
            {

            }
            _Connected = false;
        }

        /// <summary>
        /// Permanent shutdown. Resetting and setting QueueSemaphore wakes a worker blocked on empty
        /// queues, so it sees ThreadRunAllowed false and returns; setting the send gate frees a
        /// worker waiting for a reply.
        /// </summary>
        public void Disconnect() //disconnect and clear all
        {
            _Connected = false;
            _ConnectTimer.Stop();
            _ReconnectTimer.Stop();
            ThreadRunAllowed = false;
            QueueSemaphore.Reset();
            QueueSemaphore.Set(); //leave
            _SendSemaphore.Set(); //leave 
            CloseTCPConnection();
        }

        private void BeginReceive()
        {
            
        }

        
        /// <summary>
        /// Writes synchronously on the worker thread. The reply timer starts before the write, so
        /// the Timeout window includes the write itself; a failed write is ignored, and the running
        /// timer later counts it as a missed reply.
        /// </summary>
        private void WriteAsyncData(byte[] write_data)
        {
            if (_TCPStream != null && _TCPClient.Connected)
            {
                try
                {
                    _TimeoutTimer.Start();
                    _TCPStream.Write(write_data, 0, write_data.Length);
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void OnSend(IAsyncResult result)
        {
            if (result.IsCompleted)
            {
            }
        }

        /// <summary>
        /// Completion of each BeginRead on a pool thread; any completed read stops the reply timer,
        /// even when the data does not end a message.
        /// </summary>
        private void DataReceivedCallback(IAsyncResult result)
        {
            int bytesRead = 0;
            bool CorrectSemaphorePacketReceived = false;
            _TimeoutTimer.Stop();
            // A closed stream or a finished Disconnect ends the read chain by not rearming.
            if (_TCPStream == null)
                return;
            if (!ThreadRunAllowed)
                return;
          
            try
            {
                // On a read exception bytesRead stays 0. CloseTCPConnection has already cleared
                // _Connected by then, so the zero-byte branch below schedules no second retry.
                bytesRead = _TCPStream.EndRead(result);
            }catch (ObjectDisposedException ex)
            {
                CloseTCPConnection();
                StartReconnecting();
            }
            catch (System.IO.IOException ex)
            {
                CloseTCPConnection();
                StartReconnecting();
            }
            // Zero bytes from EndRead means the peer closed the stream.
            if (bytesRead == 0)
            {
                if (_Connected)
                {
                    DeviceDisconnectedEvent?.Invoke(this);                    
                    CloseTCPConnection();
                    StartReconnecting();
                }
                else
                {
                }
            }
            else
            {
                // Example: reads of "A" and then "B\n" join to "AB\n"; lines are dispatched only
                // then.
                _AllReceivedFragments += Encoding.UTF8.GetString(_Buffer, 0, bytesRead);
                // A chunk ending mid-line only rearms the read to wait for more.
                if (!_AllReceivedFragments.EndsWith("\n"))
                {
                    _TCPStream.BeginRead(_Buffer, 0, _Buffer.Length, DataReceivedCallback, null);
                }
                else
                {

                    
                    // Trim drops the final newline so Split yields no empty trailing entry:
                    // "OK\r\nDONE\r\n" gives "OK\r" and "DONE", and the event receives them
                    // trimmed.
                    String[] messages = _AllReceivedFragments.Trim().Split('\n');
                    foreach (String m in messages)
                    {
                        // A handler's exception is swallowed per line so later lines still
                        // dispatch, but the SemaphoreString check for that line is skipped.
                        try
                        {
                            DeviceMessageReceived?.Invoke(this, m.Trim());
                            if (SemaphoreString != "" && m == SemaphoreString)
                            {
                                CorrectSemaphorePacketReceived = true;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    _AllReceivedFragments = "";
                    // The next read is armed first. The gate then opens only if a line equalled
                    // SemaphoreString, or after any complete chunk when SemaphoreString is empty;
                    // otherwise the worker waits for the reply timer or its 5 s limit.
                    _TCPStream.BeginRead(_Buffer, 0, _Buffer.Length, DataReceivedCallback, null);
                    // if semaphore string release

                    if (CorrectSemaphorePacketReceived || SemaphoreString=="")
                        _SendSemaphore.Set();
                }
                
            }
        }


        /// <summary>
        /// Add data to singular queue
        /// </summary>
        public void AddReadQ(string write_data, UInt16 waitafter)
        {
            // Encodes the text as UTF-8 with no terminator added, so callers include any newline
            // the peer expects.
            AddReadQ(Encoding.UTF8.GetBytes(write_data), waitafter);
        }

        /// <summary>
        /// Add data to singular queue
        /// </summary>
        public void AddReadQ(byte[] write_data, UInt16 waitafter)
        {
            try
            {
                lock (_QueueMutex)
                {

                    // When the queue already holds more than 150 items, every pending item is
                    // discarded before the new one is added, so the queue never holds more than
                    // 151.
                    if (_ReadQueue.Count > 150)
                    {
                        _ReadQueue.Clear();
                    }
                    _ReadQueue.Enqueue(new MessageItem(write_data, waitafter));
                }
                // Set outside the lock. One wake-up is enough for several items, because the
                // worker waits again only when both queues are empty.
                QueueSemaphore.Set();
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Add data to singular queue
        /// </summary>
        public void AddWriteQ(string write_data, UInt16 waitafter)
        {
            AddWriteQ(Encoding.UTF8.GetBytes(write_data), waitafter);
        }

        public void ClearQueue()
        {
            _ReadQueue.Clear();
            _WriteQueue.Clear();
        }

        /// <summary>
        /// Add data to singular queue
        /// </summary>
        public void AddWriteQ(byte[] write_data, UInt16 waitafter)
        {
          
                try
                {
                    lock (_QueueMutex)
                    {
                        // Same 150-item overflow rule as AddReadQ.
                        if (_WriteQueue.Count > 150)
                        {
                            _WriteQueue.Clear();
                        }

                        _WriteQueue.Enqueue(new MessageItem(write_data, waitafter));
                    }
                    QueueSemaphore.Set();
                }
                catch (Exception ex)
                {
                }

            
        }


        /// <summary>
        /// The only consumer of both queues. Each item is written, DeviceMessageSent is raised, and
        /// then the worker waits up to 5 s for the send gate, so messages are paced one reply at a
        /// time.
        /// </summary>
        private void WorkingThreadMethod()
        {
            while (ThreadRunAllowed)
            {
                try
                {
                    // These counts are read unlocked only to decide whether to sleep; the locked
                    // check below decides, and its continue returns to the loop head.
                    if (_ReadQueue.Count == 0 && _WriteQueue.Count == 0)
                    {
                        QueueSemaphore.WaitOne();
                        if (!ThreadRunAllowed)
                            return;
                    }
                    MessageItem m;
                    lock (_QueueMutex)
                    {
                        if (_ReadQueue.Count == 0 && _WriteQueue.Count == 0)
                            continue;
                        if (_WriteQueue.Count > 0)
                        {
                            m = _WriteQueue.Dequeue();
                        }
                        else
                        {
                            m = _ReadQueue.Dequeue();
                        }
                    }
                    // An item dequeued while disconnected is discarded without being sent or
                    // reported.
                    if (_Connected)
                    {


                        WriteAsyncData(m.Message);
                        // Raised whenever _Connected is true, even if WriteAsyncData skipped or
                        // failed the write.
                        DeviceMessageSent?.Invoke(this, m.MessageText);

                        _SendSemaphore.WaitOne(5000);
                        
                        
                    }

                }
                catch (ThreadAbortException ex)
                {
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
}
