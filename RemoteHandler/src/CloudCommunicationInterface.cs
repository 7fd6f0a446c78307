using System;
using System.Collections.Generic;
using System.IO;
using System.Net.WebSockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

namespace CloudCommunication
{
    /// <summary>
    /// WebSocket client of the cloud's interface list. The link is the given URL with the query
    /// "?key=&lt;key&gt;". QueryOnlineDevices sends the text "list"; each reply is one JSON text
    /// message {"DataList":[{"CloudInterfaceUID":"&lt;Guid&gt;","Serial":"..","Paramset":n,
    /// "CloudInterfaceOwner":"..","CustomerID":".."}, ...]} and is raised as DataReceived.
    /// OnOpen and DataReceived are raised on the socket's thread.
    /// </summary>
    public class CloudCommunicationInterface
    {
        private readonly string _Url;
        private readonly string _Key;
        private ClientWebSocket _Socket;

        public event EventHandler OnOpen;
        public event EventHandler<DataReceivedEventArgs> DataReceived;

        public CloudCommunicationInterface(string url, string key)
        {
            _Url = url;
            _Key = key;
        }

        /// <summary>
        /// Opens the link on a background thread and keeps reading from it until it closes. A link
        /// that cannot be opened raises nothing.
        /// </summary>
        public void Connect()
        {
            _Socket = new ClientWebSocket();
            var socket = _Socket;
            new Thread(() => ReceiveThreadMethod(socket)) { IsBackground = true, Name = "Cloud Interface Thread" }.Start();
        }

        private void ReceiveThreadMethod(ClientWebSocket socket)
        {
            var buffer = new byte[65536];
            try
            {
                var uri = _Url + (_Url.Contains("?") ? "&" : "?") + "key=" + Uri.EscapeDataString(_Key ?? "");
                socket.ConnectAsync(new Uri(uri), CancellationToken.None).Wait(5000);
                if (socket.State != WebSocketState.Open)
                    return;
                OnOpen?.Invoke(this, EventArgs.Empty);

                var serializer = new DataContractJsonSerializer(typeof(CloudInterfaceList));
                while (socket.State == WebSocketState.Open)
                {
                    var data = new MemoryStream();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                        if (result.MessageType == WebSocketMessageType.Close)
                            return;
                        data.Write(buffer, 0, result.Count);
                    } while (!result.EndOfMessage);

                    data.Position = 0;
                    var list = (CloudInterfaceList)serializer.ReadObject(data);
                    if (list.DataList != null)
                        DataReceived?.Invoke(this, new DataReceivedEventArgs() { Data = list });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Asks for the list once the link is open; before that it does nothing.</summary>
        public void QueryOnlineDevices()
        {
            if (_Socket == null || _Socket.State != WebSocketState.Open)
                return;
            var data = Encoding.ASCII.GetBytes("list");
            _Socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
        }

        public void Close()
        {
            try
            {
                if (_Socket != null && _Socket.State == WebSocketState.Open)
                    _Socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait(1000);
            }
            catch (Exception)
            {
            }
        }

        public class DataReceivedEventArgs : EventArgs
        {
            public CloudInterfaceList Data { get; set; }
        }

        [DataContract]
        public class CloudInterfaceList
        {
            [DataMember]
            public List<CloudInterface> DataList { get; set; }
        }

        /// <summary>One online interface, named as CloudInterfaceItem's properties.</summary>
        [DataContract]
        public class CloudInterface
        {
            [DataMember]
            public Guid CloudInterfaceUID { get; set; }
            [DataMember]
            public string Serial { get; set; }
            [DataMember]
            public int Paramset { get; set; }
            [DataMember]
            public string CloudInterfaceOwner { get; set; }
            [DataMember]
            public string CustomerID { get; set; }
        }
    }
}
