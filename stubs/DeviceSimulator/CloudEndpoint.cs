// Part of the device simulator (stand-in for the controller hardware): the cloud server, a
// WebSocket endpoint (RFC 6455, plain ws://) on a loopback port. Two kinds of link:
//
// Interface list, for CloudCommunication.CloudCommunicationInterface:
//   ws://127.0.0.1:<port>/ws-interfaces?key=<key>
//   Every text message the client sends (e.g. "list") is answered by one text message, a JSON object
//   that lists the interfaces online, here only this unit (names as CloudInterfaceItem's properties):
//   {"DataList":[{"CloudInterfaceUID":"<Guid>","Serial":"<High>-<Number>","Paramset":<ParameterSetID>,
//     "WhoAmI":<WhoAmI>,"CloudInterfaceOwner":"Device simulator","CustomerID":"0"}]}
//
// Device link, for CloudExtensionRS485 (whose comments define it):
//   ws://127.0.0.1:<port>/<any other path, e.g. ws-device>?id=<Guid>&key=<key>
//   id must be this unit's Guid (--cloudid, else a new one each start, printed at start). Each text
//   message is the Base64 of a MessageDescriptor: ClientAddress u32, MessageCounter u32, MessageType
//   u16, StartAddress u16, ReplyLength u16 (little-endian), then the Payload: a Modbus RTU request
//   frame with its CRC. The reply repeats the header (so the same MessageCounter) with the RTU reply
//   frame as Payload. A frame the unit would not answer on the line gets no message.
//
// With --cloudkey set, a link with another key is refused (HTTP 403), as is a wrong id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace DeviceSimulator
{
    public class CloudEndpoint
    {
        private readonly Simulator _Sim;

        public CloudEndpoint(Simulator sim)
        {
            _Sim = sim;
        }

        public void Serve(TcpClient client)
        {
            var stream = client.GetStream();
            var request = new StringBuilder();
            while (!request.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                    return;
                request.Append((char)b);
            }
            var lines = request.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var target = lines[0].Split(' ')[1];
            var query = new Dictionary<string, string>();
            foreach (var pair in target.Substring(target.IndexOf('?') + 1).Split('&'))
                query[pair.Split('=')[0]] = Uri.UnescapeDataString(pair.Substring(pair.IndexOf('=') + 1));
            var websocketkey = lines.Where(l => l.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase))
                .Select(l => l.Substring(18).Trim()).FirstOrDefault();

            bool list = target.Split('?')[0] == "/ws-interfaces";
            Guid id;
            string key;
            if (websocketkey == null || (_Sim.CloudKey != null && !(query.TryGetValue("key", out key) && key == _Sim.CloudKey))
                || (!list && !(query.ContainsKey("id") && Guid.TryParse(query["id"], out id) && id == _Sim.CloudID)))
            {
                _Sim.Log("cloud link refused: " + target);
                Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 403 Forbidden\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
                return;
            }
            var accept = Convert.ToBase64String(SHA1.Create().ComputeHash(
                Encoding.ASCII.GetBytes(websocketkey + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\n"
                + "Connection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n"));
            _Sim.Log("cloud link open: " + target);

            var slave = new RtuSlave(_Sim);
            string message;
            while ((message = Receive(stream)) != null)
            {
                if (list)
                {
                    var r = _Sim.Registers;
                    Send(stream, 1, Encoding.UTF8.GetBytes("{\"DataList\":[{\"CloudInterfaceUID\":\"" + _Sim.CloudID
                        + "\",\"Serial\":\"" + r[106] + "-" + (r[105] * 65536 + r[104]) + "\",\"Paramset\":" + r[107]
                        + ",\"WhoAmI\":" + r[101] + ",\"CloudInterfaceOwner\":\"Device simulator\",\"CustomerID\":\"0\"}]}"));
                    continue;
                }
                byte[] data;
                try
                {
                    data = Convert.FromBase64String(message.Replace("\0", "").Trim());
                }
                catch (FormatException)
                {
                    continue;
                }
                var reply = data.Length > 14 ? slave.Handle(data.Skip(14).ToArray()) : null;
                if (reply != null)
                    Send(stream, 1, Encoding.ASCII.GetBytes(Convert.ToBase64String(data.Take(14).Concat(reply).ToArray())));
            }
        }

        private static void Write(Stream stream, byte[] data)
        {
            lock (stream)
                stream.Write(data, 0, data.Length);
        }

        private static byte[] ReadExactly(Stream stream, long count)
        {
            var data = new byte[count];
            for (int done = 0, n; done < count; done += n)
                if ((n = stream.Read(data, done, data.Length - done)) == 0)
                    throw new EndOfStreamException();
            return data;
        }

        /// <summary>
        /// Reads frames until a whole text or binary message has come; answers pings and a close,
        /// and returns null once the client has closed.
        /// </summary>
        private static string Receive(Stream stream)
        {
            var message = new List<byte>();
            while (true)
            {
                var head = ReadExactly(stream, 2);
                long length = head[1] & 0x7F;
                if (length >= 126)
                    length = ReadExactly(stream, length == 126 ? 2 : 8).Aggregate(0L, (l, b) => l << 8 | b);
                var mask = (head[1] & 0x80) != 0 ? ReadExactly(stream, 4) : new byte[4];
                var payload = ReadExactly(stream, length);
                for (int i = 0; i < payload.Length; i++)
                    payload[i] ^= mask[i % 4];

                int opcode = head[0] & 0x0F;
                if (opcode == 8)
                {
                    Send(stream, 8, payload);
                    return null;
                }
                if (opcode == 9)
                    Send(stream, 10, payload);
                if (opcode > 2)
                    continue;
                message.AddRange(payload);
                if ((head[0] & 0x80) != 0)
                    return Encoding.UTF8.GetString(message.ToArray());
            }
        }

        /// <summary>
        /// Sends one unmasked frame holding the whole message (opcode 1 text, 8 close, 10 pong).
        /// </summary>
        private static void Send(Stream stream, int opcode, byte[] payload)
        {
            var frame = new List<byte>() { (byte)(0x80 | opcode) };
            if (payload.Length < 126)
                frame.Add((byte)payload.Length);
            else if (payload.Length < 65536)
                frame.AddRange(new byte[] { 126, (byte)(payload.Length >> 8), (byte)payload.Length });
            else
            {
                frame.Add(127);
                for (int i = 7; i >= 0; i--)
                    frame.Add((byte)((long)payload.Length >> (8 * i)));
            }
            frame.AddRange(payload);
            Write(stream, frame.ToArray());
        }
    }
}
