/*
 * Runs a worker thread that opens the WebSocket, then takes queued Modbus requests (writes before
 * reads), wraps each in a MessageDescriptor, sends it and retries until the response interface
 * accepts a reply. A second background thread reads incoming messages and hands the one whose
 * counter matches the outstanding request to the waiting sender through _Reply and _ReplyEvent;
 * everything else goes to MessageDataReceived. The counter and reply slot are shared by both
 * threads under _ReplyMutex. Close clears the run flag, signals the queue semaphore and closes the
 * socket, which ends the receive loop.
 */
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;

namespace RemoteHandler
{
    /// <summary>
    /// RS485 channel that carries the Modbus frames through the cloud instead of a serial port.
    /// It drains the same read and write queues as RS485, one item at a time.
    ///
    /// The link is a WebSocket to ConnectionConfig.CloudAddress; the unit is chosen by the query
    /// "?id=&lt;CloudID&gt;&amp;key=&lt;CloudKey&gt;". Every frame is one text message holding a
    /// MessageDescriptor (its Base64 text):
    /// - request:  ClientAddress = Modbus slave id, MessageCounter = running number,
    ///             MessageType = 1 read (FC3) or 2 write (FC16, FC23), StartAddress = first
    ///             register, ReplyLength = number of registers, Payload = the Modbus RTU request
    ///             frame with its CRC.
    /// - reply:    the same MessageCounter, Payload = the Modbus RTU reply frame with its CRC.
    /// - any other message (another counter, e.g. MessageType 3, the interface's port state) is
    ///   raised as MessageReceivedEvent.
    /// </summary>
    public class CloudExtensionRS485 : RS485
    {
        public const ushort MessageTypeRead = 1;
        public const ushort MessageTypeWrite = 2;

        private ClientWebSocket _Socket;
        /// <summary>
        /// Counter of the request now awaiting a reply; read by the receive thread, so it is
        /// changed only under _ReplyMutex.
        /// </summary>
        private UInt32 _MessageCounter = 0;
        private readonly object _ReplyMutex = new object();
        /// <summary>
        /// Null means no reply has arrived yet for the current counter; only the first match is
        /// kept.
        /// </summary>
        private MessageDescriptor _Reply;
        private readonly AutoResetEvent _ReplyEvent = new AutoResetEvent(false);
        /// <summary>
        /// Milliseconds to wait for one reply per attempt.
        /// </summary>
        private int _CloudTimeout = 2000;

        public CloudExtensionRS485(ConnectionConfig connectionconfig) : base(connectionconfig)
        {
        }

        private bool OpenSocket()
        {
            try
            {
                // Appends with "&" when the address already has a query, otherwise starts one with
                // "?"; a null key becomes empty and the key is escaped.
                var uri = _ConnectionConfig.CloudAddress + (_ConnectionConfig.CloudAddress.Contains("?") ? "&" : "?")
                    + "id=" + ConnectionConfig.CloudID + "&key=" + Uri.EscapeDataString(ConnectionConfig.CloudKey ?? "");
                _Socket = new ClientWebSocket();
                // Waits at most 5 seconds; a connect still pending after that leaves the state not
                // Open and the method returns false.
                _Socket.ConnectAsync(new Uri(uri), CancellationToken.None).Wait(5000);
                if (_Socket.State != WebSocketState.Open)
                    return false;

                // The receive thread starts only once the socket is open, and ends when it closes.
                new Thread(ReceiveThreadMethod) { IsBackground = true, Name = "Cloud Receive Thread" }.Start();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ReceiveThreadMethod()
        {
            var buffer = new byte[65536];
            try
            {
                while (_Socket.State == WebSocketState.Open)
                {
                    var text = new StringBuilder();
                    WebSocketReceiveResult result;
                    do
                    {
                        // Messages longer than the 64 KiB buffer arrive in several chunks, joined
                        // until EndOfMessage.
                        result = _Socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                        if (result.MessageType == WebSocketMessageType.Close)
                            return;
                        text.Append(Encoding.ASCII.GetString(buffer, 0, result.Count));
                    } while (!result.EndOfMessage);

                    var message = new MessageDescriptor();
                    try
                    {
                        // Setting EncodedMessage decodes the text; a message that fails to decode
                        // is dropped.
                        message.EncodedMessage = text.ToString();
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    lock (_ReplyMutex)
                    {
                        // A second message with the same counter finds _Reply already set and is
                        // passed on as other data.
                        if (message.Message.MessageCounter == _MessageCounter && _Reply == null)
                        {
                            _Reply = message;
                            _ReplyEvent.Set();
                            continue;
                        }
                    }
                    MessageDataReceived(message);
                }
            }
            catch (Exception)
            {
            }
        }

        private MessageDescriptor SendAndWait(CommItem ci)
        {
            var frame = ci.Bytemessage;
            var message = new MessageDescriptor();
            lock (_ReplyMutex)
            {
                // Clearing the slot and advancing the counter together means the receive thread
                // can only accept a reply to this request.
                _Reply = null;
                _MessageCounter++;
                message.Message.MessageCounter = _MessageCounter;
            }
            // Reset before sending so a Set left over from an earlier late reply cannot end this
            // wait.
            _ReplyEvent.Reset();
            message.Message.ClientAddress = frame[0];
            // Only function code 3 counts as a read. Example: frame 01 03 00 10 00 02 gives
            // ClientAddress 1, read, StartAddress 0*256+16 = 16, ReplyLength 2.
            message.Message.MessageType = frame[1] == 3 ? MessageTypeRead : MessageTypeWrite;
            message.Message.StartAddress = (UInt16)(frame[2] * 256 + frame[3]);
            message.Message.ReplyLength = (UInt16)(frame[4] * 256 + frame[5]);
            message.Message.Payload = frame;

            var data = Encoding.ASCII.GetBytes(message.EncodedMessage);
            _Socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Text, true, CancellationToken.None).Wait();

            // Returns null right after sending when no response is wanted, or when none arrives
            // within _CloudTimeout.
            if (!ci.WaitForResponse || !_ReplyEvent.WaitOne(_CloudTimeout))
                return null;

            lock (_ReplyMutex)
                return _Reply;
        }

        protected override void WorkingThreadMethod()
        {
            CommItem ci = null;
            try
            {
                // Without a connection the thread ends and the queues are not drained.
                if (!OpenSocket())
                    return;

                while (ThreadRunAllowed)
                {
                    if ((_ReadQueue.Count == 0) && (_WriteQueue.Count == 0))
                    {
                        // Sleeps until an item is queued or Close signals; the flag check then
                        // tells the two apart.
                        QueueSemaphore.WaitOne();
                        if (!ThreadRunAllowed)
                            break;
                    }

                    lock (_QueueMutex)
                    {
                        if (_WriteQueue.Count != 0)
                            ci = _WriteQueue.Dequeue();
                        else if (_ReadQueue.Count != 0)
                            ci = _ReadQueue.Dequeue();
                        else
                            continue;
                    }

                    // Items with no frame are discarded without a reply.
                    if (ci.Bytemessage == null)
                        continue;

                    _SendCounter = 0;
                    _MessageSent = false;
                    // Counter starts at 0 and is checked before incrementing, so up to
                    // _MaxTryCount + 1 attempts are made; e.g. 3 tries when _MaxTryCount is 2.
                    // Each missing reply is reported with NoReponse before retrying.
                    while (!_MessageSent && _SendCounter <= _MaxTryCount)
                    {
                        _SendCounter++;
                        var reply = SendAndWait(ci);
                        if (!ci.WaitForResponse)
                            _MessageSent = true;
                        else if (reply == null)
                            ci.ReponseInterface.NoReponse(ci.Bytemessage[0]);
                        else
                            _MessageSent = ci.ReponseInterface.ReponseReceived(reply.Message.Payload, ci.startaddress);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception ends the worker; the item in flight is reported as unanswered
                // first.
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

        public override void Close()
        {
            try
            {
                ClearAllQueue();
                // Clearing the flag and then signalling the semaphore wakes a waiting worker so it
                // leaves its loop.
                ThreadRunAllowed = false;
                if (QueueSemaphore != null)
                    QueueSemaphore.Set();
                // Waits at most 1 second for the close handshake.
                if (_Socket != null && _Socket.State == WebSocketState.Open)
                    _Socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait(1000);
            }
            catch (Exception)
            {
            }
        }
    }
}
