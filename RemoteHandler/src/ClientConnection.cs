using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;

namespace RemoteHandler
{
  /// /brief Client side helper.
  public class ClientConnection
  {
    /// /brief Specify delegate of device connection event.
    public delegate void DeviceConnectionEventDelegate(ClientConnection dev);
    /// /brief Specify delegate of message received event.
    public delegate void DeviceMessageReceivedDelegate(string message);

    /// /brief Event when device connected.
    public event DeviceConnectionEventDelegate DeviceConnectedEvent;
    /// /brief Event when failed to connect device.
    public event DeviceConnectionEventDelegate DeviceFailedToConnectEvent;
    /// /brief Event when device succeeded to disconnected.
    public event DeviceConnectionEventDelegate DeviceDisconnectedEvent;
    /// /brief Devie message received event.
    public event DeviceMessageReceivedDelegate DeviceMessageReceived;

    /// /brief Polling data
    public string PollData { get; set; }

    /// /brief Reconnection Status
    public bool Reconnection
    {
      get { return _Reconnection; }
      set { _Reconnection = value; }
    }

    /// /brief Connection string property
    public string ConnectionString { get { return _Hostname.ToString() + ":" + _Port.ToString(); } }

    protected string _Hostname;
    protected int _Port;

    protected static int _TCPBufferSize = 512;             /// TCP Client Buffer size
    protected byte[] _TCPBuffer = new byte[_TCPBufferSize];
    protected TcpClient _TCPClient;                       /// TCP Client
    protected NetworkStream _TCPStream;                   /// TCP Stream
    protected System.Timers.Timer _ReconnectTimer = new System.Timers.Timer(5000);                       /// Reconnect Timer
    public System.Timers.Timer _KeepAliveTimer = new System.Timers.Timer(200);                      /// keep alive Timer
    protected bool _ReportConnectionFailed = true;
    private string _AllReceivedFragments = "";

    private bool _Reconnection = false;
    private bool _IsClosed = false;
    private int _SendFailCount = 0;
    private bool _IsConnected = false;

    public int _LineCount = 0;

    public ClientConnection(string hostname, int port)
    {
      PollData = "#GT=10000";
      _Hostname = hostname;
      _Port = port;
      if (_Hostname == "") return;

      _ReconnectTimer.Elapsed += new System.Timers.ElapsedEventHandler(ReconnectTimerCallback);
      _KeepAliveTimer.Elapsed += new System.Timers.ElapsedEventHandler(KeepAliveTimerCallback);
      _ReportConnectionFailed = true;
    }
    /// /brief Check Connection Status
    public bool IsConnected
    {
        get { return _IsConnected; }
        set { _IsConnected = value; }
    }

    /// /brief Opening TCP conection
    public void OpenTCPConnection()
    {
      try
      {
        _SendFailCount = 0;
        _TCPClient = new TcpClient();
        // IPAddress.Parse needs a literal IP address. A parse or connect error raises
        // DeviceFailedToConnectEvent.
        _TCPClient.BeginConnect(IPAddress.Parse(_Hostname), _Port, new AsyncCallback(ConnectedCallback), _TCPClient);
      }
      catch (Exception)
      {
        if (DeviceFailedToConnectEvent != null) DeviceFailedToConnectEvent(this);
      }
    }

    /// /brief Callback fire when TCP connection is established
    protected void ConnectedCallback(IAsyncResult ar)
    {
      try
      {
        // A timeout closes the connection and raises DeviceFailedToConnectEvent. Any other failure
        // retries through the reconnect timer after 5000 ms.
        if (_TCPClient == null) return;

        _TCPClient.EndConnect(ar);
        _TCPStream = _TCPClient.GetStream();
        // The first read is queued before the connected flag and event are set.
        _TCPStream.BeginRead(_TCPBuffer, 0, _TCPBufferSize, new AsyncCallback(DataReceivedCallback), null);

        _ReportConnectionFailed = true;
        // Polling runs one request at a time. KeepAliveTimerCallback sends PollData and stops the
        // timer, and only a reply containing "#OK" restarts it.
        _KeepAliveTimer.Start();
        _IsConnected = true;

        if (DeviceConnectedEvent != null) DeviceConnectedEvent(this);
        // Cleared only after subscribers see DeviceConnectedEvent, so they can still tell a
        // reconnect from a first connect.
        _Reconnection = false;
      }
      catch (System.Net.Sockets.SocketException e)
      {
        if (e.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut)
        {
          CloseTCPConnetion();
          if (DeviceFailedToConnectEvent != null) DeviceFailedToConnectEvent(this);
        }
        else
        {
          _ReconnectTimer.Start();
        }
      }
      catch (Exception)
      {
        if (_ReportConnectionFailed)
        {
          _ReportConnectionFailed = false;
        }
        _ReconnectTimer.Start();
      }
    }

    /// /brief Callback timer for reconnection.
    protected void ReconnectTimerCallback(object sender, ElapsedEventArgs e)
    {
      try
      {
        // Both timers are stopped before reopening, so no poll is sent on the old connection.
        _Reconnection = true;
        _ReconnectTimer.Stop();
        _KeepAliveTimer.Stop();
        OpenTCPConnection();
      }
      catch (System.Exception)
      {
        _ReconnectTimer.Stop();
      }
    }

    /// /brief Callback timer for keeping connection alive
    protected void KeepAliveTimerCallback(object sender, ElapsedEventArgs e)
    {
      try
      {
        SendData(PollData);
        // Must follow SendData, because SendData's finally restarts the timer when it was running.
        // Stopping here keeps polling paused until the reply.
        _KeepAliveTimer.Stop();
      }
      catch (Exception)
      {
      }
    }

    /// Close TCP connection
    public void CloseTCPConnetion()
    {
      try
      {
        _IsConnected = false;
        if (_KeepAliveTimer != null) _KeepAliveTimer.Stop();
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
        if (DeviceDisconnectedEvent != null) DeviceDisconnectedEvent(this);
      }
      catch (Exception)
      {
      }
    }
    protected void Close()
    {
      CloseTCPConnetion();
    }
    public void Dispose()
    {
      try
      {
        if (_ReconnectTimer != null) _ReconnectTimer.Stop();
        _ReconnectTimer.Elapsed -= new System.Timers.ElapsedEventHandler(ReconnectTimerCallback);
        _KeepAliveTimer.Elapsed -= new System.Timers.ElapsedEventHandler(KeepAliveTimerCallback);
        Close();
      }
      catch (Exception)
      {
      }
    }

    /// Callback function fires when data received from device
    protected void DataReceivedCallback(IAsyncResult ar)
    {
      try
      {
        if (_TCPStream == null) return;
        int numBytesRead = _TCPStream.EndRead(ar);
        // Zero bytes means the peer closed the connection. The disconnect path then reopens it
        // right away.
        if (numBytesRead == 0)
        {
          if (_IsConnected)
          {
            if (DeviceDisconnectedEvent != null) DeviceDisconnectedEvent(this);
            CloseTCPConnetion();
            _Reconnection = true;
            OpenTCPConnection();
            return;
          }
        }
        else
        {
          byte[] data = new byte[numBytesRead];
          // Only the bytes actually read are decoded. The 512-byte buffer means longer messages
          // arrive over several reads.
          for (int i = 0; i < numBytesRead; i++) data[i] = _TCPBuffer[i];
          string text = Encoding.UTF8.GetString(data, 0, numBytesRead);
          _AllReceivedFragments += text;
          // Chunks are joined until one ends with '\n'. For example, "#OK\r" then "\n" is handled
          // as one line.
          if (!text.EndsWith("\n")) // unfinish fragment
          {
            _TCPStream.BeginRead(_TCPBuffer, 0, _TCPBufferSize, new AsyncCallback(DataReceivedCallback), null);
            return;
          }

          // The trailing '\r' is trimmed. Empty lines and bare "OK" acknowledgements are skipped.
          string[] strMsgs = _AllReceivedFragments.Split('\n');
          foreach (string strMsg in strMsgs)
          {
            if(strMsg=="" || strMsg=="OK\r" || strMsg=="OK" || strMsg=="\r")
            { continue; }

            var line = strMsg.Trim();
            // Returns without clearing the fragments or starting another read, so nothing more is
            // read on this connection.
            if (line == "MULTIPLECONNECTION")
            {
              return;
            }

            DataReceived(line);
          }
          _AllReceivedFragments = "";
          _TCPStream.BeginRead(_TCPBuffer, 0, _TCPBufferSize, new AsyncCallback(DataReceivedCallback), null);
        }
      }
      catch (ObjectDisposedException)
      {
      }
      catch (Exception)
      {
        if (_IsConnected)
        {
          if (DeviceDisconnectedEvent != null) DeviceDisconnectedEvent(this);
          CloseTCPConnetion();
          _Reconnection = true;
          OpenTCPConnection();
        }
      }
    }

    /// @brief Function called when data is received from machine.
    /// To be overridden to handle data.
    protected virtual void DataReceived(string msg)
    {
      if (DeviceMessageReceived != null) DeviceMessageReceived(msg);
      // Any message containing "#OK" restarts polling.
      if (msg.Contains("#OK"))
      {
        _KeepAliveTimer.Start();
      }
    }

    /// @brief Function Send data from
    /// @param msg
    /// msg must follows the communication format
    /// For example:
    /// For absolute commands, msg should be #<Axis>=<value>, #XS=3000.
    /// For relative, msg should be #<Axis>+=<value> or #<Axis>-=<value>, e.g. #XS+=3000.
    /// For polling command, msg should be #<Axis>?, e.g #XS?.
    /// For Delay commands, msg should be #GT=<miliseconds>.
    ///
    /// All commands should end with '\n' character. If msg does not end with '\n' character,
    /// '\n' is added automatically by SendData() function.
    public void SendData(string msg)
    {
      Console.WriteLine(msg);
      // Polling is paused while writing and resumed afterwards only if it was running before.
      bool restartPolling = _KeepAliveTimer.Enabled;
      _KeepAliveTimer.Stop();
      try
      {
        // Without an open stream the message is dropped and the failure count is unchanged.
        if (_TCPStream != null && _TCPClient != null)
        {
          if (!msg.EndsWith("\n"))
          {
            msg += "\n";
          }

          byte[] data = Encoding.UTF8.GetBytes(msg);
          _TCPStream.Write(data, 0, data.Length);
          _SendFailCount = 0;
        }
      }
      catch (System.Exception) // maybe the connection was lost.
      {
        // The connection is reopened on the fifth consecutive failure, after the count goes 0 to
        // 4. A successful write or OpenTCPConnection resets the count.
        if (_SendFailCount == 4)
        {
          if (DeviceDisconnectedEvent != null) DeviceDisconnectedEvent(this);
          CloseTCPConnetion();
          _Reconnection = true;
          OpenTCPConnection();
        }
        else
        {
          _SendFailCount++;
        }
      }
      finally
      {
        if (restartPolling) _KeepAliveTimer.Start();
      }
    }
  }
}
