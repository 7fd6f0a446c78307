// Part of the device simulator (stand-in for the controller hardware): the Modbus RTU slave.
// Frames come in on a TCP stream (from socat's pseudo-terminal, or from the cloud endpoint) and are
// cut by length: FC3 8 bytes, FC16 9 + byte count, FC23 13 + write byte count; bytes left
// incomplete for 100 ms are dropped. CRC-16/Modbus, low byte first. A frame for another slave id
// or with a bad CRC gets no reply; slave 0 (broadcast) is carried out without a reply.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace DeviceSimulator
{
    public class RtuSlave
    {
        private readonly Simulator _Sim;

        public RtuSlave(Simulator sim)
        {
            _Sim = sim;
        }

        /// <summary>
        /// Writes the CRC of all bytes but the last two into the last two, low byte first.
        /// </summary>
        public static void SetCrc(byte[] frame)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < frame.Length - 2; i++)
            {
                crc ^= frame[i];
                for (int j = 0; j < 8; j++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }

        public void Serve(TcpClient client)
        {
            var socket = client.Client;
            var buffer = new List<byte>();
            var chunk = new byte[4096];
            while (true)
            {
                if (!socket.Poll(100000, SelectMode.SelectRead))
                {
                    buffer.Clear();
                    continue;
                }
                int n = socket.Receive(chunk);
                if (n == 0)
                    return;
                buffer.AddRange(chunk.Take(n));

                int length;
                while ((length = FrameLength(buffer)) > 0 && buffer.Count >= length)
                {
                    var reply = Handle(buffer.GetRange(0, length).ToArray());
                    buffer.RemoveRange(0, length);
                    if (reply != null)
                        socket.Send(reply);
                }
                if (length < 0)
                    buffer.Clear();
            }
        }

        /// <summary>
        /// The length of the frame at the start of the buffer: 0 while too few bytes tell it, -1 for
        /// a function code the units do not know.
        /// </summary>
        private static int FrameLength(IList<byte> buffer)
        {
            if (buffer.Count < 2)
                return 0;
            switch (buffer[1])
            {
                case 3:
                    return 8;
                case 16:
                    return buffer.Count < 7 ? 0 : 9 + buffer[6];
                case 23:
                    return buffer.Count < 11 ? 0 : 13 + buffer[10];
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Carries out one complete request frame and returns the reply frame, or null for none.
        /// </summary>
        public byte[] Handle(byte[] frame)
        {
            if (frame.Length < 8 || FrameLength(frame.ToList()) != frame.Length)
                return null;
            var check = (byte[])frame.Clone();
            SetCrc(check);
            if (check[frame.Length - 2] != frame[frame.Length - 2] || check[frame.Length - 1] != frame[frame.Length - 1])
            {
                _Sim.Log("bad CRC, ignored: " + BitConverter.ToString(frame));
                return null;
            }
            if (frame[0] != _Sim.SlaveID && frame[0] != 0)
                return null;

            byte function = frame[1];
            int readstart = frame[2] * 256 + frame[3], readcount = frame[4] * 256 + frame[5];
            int writestart = readstart, writecount = readcount, data = 7;
            if (function == 23)
            {
                writestart = frame[6] * 256 + frame[7];
                writecount = frame[8] * 256 + frame[9];
                data = 11;
            }
            else if (function == 3)
                writecount = 0;

            byte[] reply;
            lock (_Sim.Registers)
            {
                if (function != 3 && (writecount == 0 || frame[data - 1] != (byte)(2 * writecount) || writestart + writecount > 65536))
                    return Exception(frame, 3);
                if (function != 16 && (readcount == 0 || readstart + readcount > 65536))
                    return Exception(frame, 2);

                for (int i = 0; i < writecount; i++)
                    _Sim.Registers[writestart + i] = (ushort)(frame[data + 2 * i] * 256 + frame[data + 2 * i + 1]);
                if (writecount > 0)
                    _Sim.Log("FC" + function + " write " + writestart + ": "
                        + string.Join(" ", _Sim.Registers.Skip(writestart).Take(writecount)));

                if (frame[0] == 0)
                    return null;

                if (function == 16)
                {
                    reply = new byte[8];
                    Array.Copy(frame, reply, 6);
                }
                else
                {
                    reply = new byte[5 + 2 * readcount];
                    reply[0] = frame[0];
                    reply[1] = function;
                    reply[2] = (byte)(2 * readcount);
                    for (int i = 0; i < readcount; i++)
                    {
                        reply[3 + 2 * i] = (byte)(_Sim.Registers[readstart + i] >> 8);
                        reply[4 + 2 * i] = (byte)_Sim.Registers[readstart + i];
                    }
                    _Sim.Log("FC" + function + " read " + readstart + " (" + readcount + ")");
                }
            }
            SetCrc(reply);
            return reply;
        }

        private byte[] Exception(byte[] frame, byte code)
        {
            _Sim.Log("FC" + frame[1] + " refused with exception " + code);
            if (frame[0] == 0)
                return null;
            var reply = new byte[] { frame[0], (byte)(frame[1] | 0x80), code, 0, 0 };
            SetCrc(reply);
            return reply;
        }
    }
}
