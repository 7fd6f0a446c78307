/*
 * Runs one worker thread that owns a serial port and sends queued Modbus frames one at a time,
 * waiting for and routing each reply. Callers add CommItems to a read queue or a write queue under
 * a shared lock and signal an auto-reset event; the worker empties the write queue before taking
 * reads. For each item, the worker sends the frame, collects the reply bytes and passes them to
 * the item's IRS485Response. The result of ReponseReceived decides whether the frame is resent,
 * and no reply at all reports NoReponse. Close stops the thread and then closes the port.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using System.IO.Ports;

using System.Windows.Forms;
using System.Windows.Forms.Design;

using System.Drawing.Design;


namespace RemoteHandler
{
    public class RS485
    {
        /// <summary>
        /// Represents one queued request: the raw frame, the reply length to wait for, and the
        /// object that handles the outcome.
        /// </summary>
        public class CommItem
        {
            public override string ToString()
            {
                string retString = "";
                foreach (byte b in Bytemessage)
                    retString += " " + b;

                // Prefixes the register start taken from bytes 2 and 3, so 0x01, 0x2C gives
                // "Address: 300 :", followed by every frame byte in decimal.
                retString = "Address: " + (Bytemessage[2] * 256 + Bytemessage[3]).ToString() + " : " + retString;

                return retString;
            }


            public byte[] Bytemessage { get; set; }
            public int startaddress
            {
                get
                {
                    if (Bytemessage == null)
                        return 0;

                    return Bytemessage[2]* 256 + Bytemessage[3];
                }
            }
            public int Responselength { get; set; }
            public bool WaitForResponse { get; set; }
            public int GapTime { get; set; }
            public IRS485Response ReponseInterface { get; set; }

            /// <summary>
            /// Leaves Bytemessage null, and the worker skips such items without sending anything.
            /// </summary>
            public CommItem()
            {
                WaitForResponse = true;
                GapTime = 50;
                ReponseInterface = null;

            }

            public CommItem(byte[] message, int replylength, int gap, IRS485Response resp)
            {
                Bytemessage = message;
                // A slave address of 0 is the Modbus broadcast, which no device answers, so no
                // reply is awaited.
                WaitForResponse = message[0] > 0;
                GapTime = gap;
                ReponseInterface = resp;
                Responselength = replylength;
            }

            /// <summary>
            /// Copies the property values, but the frame array itself is shared with the source
            /// item.
            /// </summary>
            public CommItem(CommItem other)
            {
                Bytemessage = other.Bytemessage;
                WaitForResponse = other.WaitForResponse;
                GapTime = other.GapTime;
                ReponseInterface = other.ReponseInterface;
                Responselength = other.Responselength;
            }
        }

        public delegate void MessageReceivedEventDelegate(MessageDescriptor data);

        public delegate void QueueSizeChangedDelegate(int readqsize, int writeqsize);

        public event MessageReceivedEventDelegate MessageReceivedEvent;        
        public event QueueSizeChangedDelegate QueueSizeChanged;

        public int WriteQCount
        {
            get
            {
                return _WriteQueue.Count;
            }
        }

        public int ReadQCount
        {
            get
            {
                return _ReadQueue.Count;
            }
        }

        /// <summary>
        /// Disabling clears pending reads and makes AddReadQ and AddWriteQ drop new items. Writes
        /// that are already queued still go out.
        /// </summary>
        public bool Enable
        {
            get
            {
                return _RS485Enabled;
            }
            set
            {
                if (!value)
                {
                    _ReadQueue.Clear();
                }

                _RS485Enabled = value;
            }
        }


        #region constructor
        /// <summary>
        /// The worker thread starts immediately and opens the port itself. If opening fails, the
        /// thread ends and queued items are never sent.
        /// </summary>
        public RS485(ConnectionConfig connectionconfig)
        {
            try
            {
                _ConnectionConfig = connectionconfig;

                ThreadRunAllowed = true;
                _CommThread = new Thread(new ThreadStart(WorkingThreadMethod));
                _CommThread.Priority = ThreadPriority.Highest;
                _CommThread.Name = "RS485 Worker Thread";
                // Created before the thread starts, because the worker waits on it. Auto-reset
                // means each Set releases one wait.
                QueueSemaphore = new EventWaitHandle(false, EventResetMode.AutoReset);
                _CommThread.Start();

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Closes any open port and replaces it with a new one configured from ConnectionConfig,
        /// including the RTS and DTR lines and a 200 ms read timeout. Returns false on any failure.
        /// </summary>
        public bool OpenComPort()
        {
            try
            {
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
        #endregion constructor

        protected void MessageDataReceived(MessageDescriptor decoded)
        {
            if (MessageReceivedEvent != null)
                MessageReceivedEvent(decoded);
        }

        /// <summary>
        /// Drops pending reads only; queued writes stay.
        /// </summary>
        public void ClearQueue()
        {
            lock (_QueueMutex)
            {
                if (_ReadQueue != null)
                    _ReadQueue.Clear();
            }
        }

        public void ClearAllQueue()
        {
            lock (_QueueMutex)
            {
                if (_ReadQueue != null)
                    _ReadQueue.Clear();

                if (_WriteQueue != null)
                    _WriteQueue.Clear();
            }
        }

        #region Com Interface Methods
        private void _Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        /// <summary>
        /// The shutdown order is: drop the reads, give pending writes one 200 ms pause, clear
        /// ThreadRunAllowed, then Set the event so that a worker blocked in WaitOne wakes and sees
        /// the flag. The thread is aborted if still alive after about 210 ms, and polling continues
        /// for up to about 1 s. The port is closed last, and any exception is swallowed.
        /// </summary>
        public virtual void Close()
        {
            try
            {
                if (_ReadQueue != null)
                    _ReadQueue.Clear();

                if (_WriteQueue.Count != 0)
                {
                    Thread.Sleep(200);
                }

                ThreadRunAllowed = false;

                if (QueueSemaphore != null)
                    QueueSemaphore.Set();

                if (_CommThread != null)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        Thread.Sleep(10);
                        if (!_CommThread.IsAlive)
                        {
                            break;
                        }

                        if (i == 20)
                            _CommThread.Abort();
                    }
                }

                if (_Port.IsOpen)
                {
                    _Port.DiscardInBuffer();
                    _Port.DiscardOutBuffer();
                    _Port.Close();
                }
            }
            catch (Exception)
            {
            }

        }

        #endregion Com Interface Methods

        #region protected fields for serial port
        public SerialPort _Port;
        protected bool ThreadRunAllowed;
        protected Thread _CommThread;
        /// <summary>
        /// The reply wait in milliseconds. The worker turns it into 300 / 10 + 1 = 31 idle polls of
        /// 10 ms.
        /// </summary>
        private int _RS485Timeout = 300;
        protected int _SendCounter = 0;
        /// <summary>
        /// The send loop runs while _SendCounter &lt;= 3, starting from 0, so a frame goes out at
        /// most four times.
        /// </summary>
        protected int _MaxTryCount = 3;
        protected bool _MessageSent = false;
        protected Queue<CommItem> _ReadQueue = new Queue<CommItem>();
        protected Queue<CommItem> _WriteQueue = new Queue<CommItem>();
        protected object _QueueMutex = new object();
        protected EventWaitHandle QueueSemaphore;
        private byte[] _ByteResponse;

        private bool _RS485Enabled = true;

        #endregion protected fields for serial port

        #region worker thread
        protected  ConnectionConfig _ConnectionConfig;

        protected virtual void WorkingThreadMethod()
        {
            CommItem ci=null;

            try
            {
                int normaltimeout = 0;
                int lastBytes = 0;
                int newBytes = 0;

                if (!OpenComPort())             
                    return;

                while (ThreadRunAllowed)
                {
                    //Do we need to wait for the write thread:
                    if ((_ReadQueue.Count == 0) && (_WriteQueue.Count == 0))
                    {
                        // A Set made while the worker was busy stays signalled, so this wait can
                        // return at once. The queues are then checked again under the lock.
                        QueueSemaphore.WaitOne();

                        if (!ThreadRunAllowed)
                        {
                            break;
                        }
                    }

                    // do the work
                    lock (_QueueMutex)
                    {
                        // Reached when a wake-up finds nothing, for example after ClearQueue
                        // emptied the queue. continue releases the lock and rechecks the loop
                        // flag.
                        if ((_ReadQueue.Count == 0) && (_WriteQueue.Count == 0))
                        {
                            continue;
                        }

                        // Writes always take priority; reads are dequeued only while the write
                        // queue is empty.
                        if (_WriteQueue.Count != 0)
                        {
                            ci = _WriteQueue.Dequeue();
                        }
                        else
                        {
                            if (_ReadQueue.Count == 0)
                            {
                                continue;
                            }

                            ci = _ReadQueue.Dequeue();
                        }
                    }


                    if (_Port != null)
                    {
                        if (ci.Bytemessage != null)
                        {
                            _SendCounter = 0;
                            _MessageSent = false;
                            while (!_MessageSent && _SendCounter <= _MaxTryCount)
                            {
                                if (_SendCounter > 0)
                                {
                                    Console.WriteLine("RESEND: " + _SendCounter.ToString() + ": " + (ci.Bytemessage[2] * 256 + ci.Bytemessage[3]).ToString());
                                }

                                _ByteResponse = new byte[ci.Responselength];

                                try
                                {
                                    // The counter is increased before the write, so a write that
                                    // throws still uses up an attempt; the error itself is
                                    // swallowed.
                                    _SendCounter++;
                                    _Port.Write(ci.Bytemessage, 0, ci.Bytemessage.Length);
                                }
                                catch (Exception)
                                {
                                }

                                if (ci.WaitForResponse)
                                {
                                    normaltimeout = 0;
                                    lastBytes = 0;
                                    newBytes = 0;
                                    try
                                    {
                                        // Polls BytesToRead every 10 ms. It stops as soon as
                                        // exactly Responselength bytes are waiting, or after 31
                                        // polls without growth. Each new arrival resets the count,
                                        // so a steady trickle of bytes extends the wait.
                                        while (normaltimeout < (_RS485Timeout / 10 + 1))
                                        {
                                            newBytes = _Port.BytesToRead;
                                            if (newBytes == ci.Responselength)
                                            {
                                                break;
                                            }

                                            if (newBytes > lastBytes)
                                            {
                                                lastBytes = newBytes;
                                                normaltimeout = 0;
                                            }

                                            normaltimeout++;
                                            Thread.Sleep(10);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }


                                    // An empty buffer means no reply: NoReponse is reported and
                                    // _MessageSent stays false, so the frame is resent until the
                                    // retry limit is reached.
                                    if (_Port.BytesToRead == 0)
                                    {
                                        if (ci.Bytemessage != null)
                                        {
                                            ci.ReponseInterface.NoReponse(ci.Bytemessage[0]);
                                            Console.WriteLine((ci.Bytemessage[2] * 256 + ci.Bytemessage[3]).ToString());
                                        }
                                    }
                                    else//read input
                                    {
                                        // Reads whatever arrived, whether or not it reached the
                                        // expected length, then discards both buffers so that
                                        // leftovers do not mix into the next reply. The handler's
                                        // verdict sets _MessageSent.
                                        _ByteResponse = new byte[_Port.BytesToRead];
                                        _Port.Read(_ByteResponse, 0, _ByteResponse.Length);
                                        _Port.DiscardInBuffer();
                                        _Port.DiscardOutBuffer();

                                        _MessageSent = ci.ReponseInterface.ReponseReceived(_ByteResponse, ci.startaddress);

                                    }
                                }
                                else
                                {
                                    // Broadcasts count as sent at once, and the 50 ms pause keeps
                                    // the next frame from following immediately.
                                    _MessageSent = true;                                    
                                    Thread.Sleep(50);
                                }

                            } //end of while

                        }
                    }

                }//end of while

            }
            catch (Exception)
            {
                // Any unhandled exception ends the worker loop, and the current item's handler
                // gets NoReponse before the thread exits.
                try
                {
                    if (ci != null)
                        ci.ReponseInterface.NoReponse(ci.Bytemessage[0]);
                }
                catch (Exception)
                {
                }
            }


        }
        #endregion worker thread

        public void AddReadQ(CommItem ci)
        {
            try
            {
                if (!_RS485Enabled)
                    return;

                lock (_QueueMutex)
                {
                    if (_ReadQueue != null)
                    {
                        // The cap discards the whole backlog, not the newest item: with 101
                        // pending reads, the queue is emptied before this one is added.
                        if (_ReadQueue.Count > 100) // don't allow more than 100 command in the queue:
                        {
                            _ReadQueue.Clear();
                        }

                        // A copy is queued, so later changes to the caller's CommItem properties
                        // do not affect it, although the frame array is still shared.
                        _ReadQueue.Enqueue(new CommItem(ci));

                        // Handlers run on the caller's thread while the queue lock is held.
                        if (QueueSizeChanged != null)
                            QueueSizeChanged(ReadQCount, WriteQCount);
                    }
                }

                // Signalled outside the lock; the worker rechecks the queues under the lock before
                // dequeuing.
                if (QueueSemaphore != null)
                    QueueSemaphore.Set();
            }
            catch (Exception)
            {

            }

        }


        public void AddWriteQ(CommItem ci)
        {

            try
            {
                if (!_RS485Enabled)
                    return;

                lock (_QueueMutex)
                {
                    if (_WriteQueue != null)
                    {
                        // Clears the whole backlog in the same way as the read queue, once more
                        // than 200 writes are pending.
                        if (_WriteQueue.Count > 200) // don't allow more than 200 command in the queue:
                        {
                            _WriteQueue.Clear();
                        }

                        // Covers items whose frame was assigned after construction, where
                        // WaitForResponse was not derived from the address. This changes the
                        // caller's item as well as the copy.
                        if (ci.Bytemessage[0] == 0)
                            ci.WaitForResponse = false;

                        _WriteQueue.Enqueue(new CommItem(ci));

                        if (QueueSizeChanged != null)
                            QueueSizeChanged(ReadQCount, WriteQCount);
                    }
                }

                if (QueueSemaphore != null)
                    QueueSemaphore.Set();
            }
            catch (Exception)
            {
            }

        }
    }
}
