// Part of the device simulator (stand-in for the controller hardware): the text protocol that
// TCPQueueConnection and ClientConnection speak over TCP. One command a line:
//   #GR=<addr>         one register
//   #GT=<start>        the table that starts there (length from the --map ranges; unknown: none)
//   #R<addr>=<value>   write a register
//   #CMD ...           keypad command (idle, up, down, a position key): the remote controls poll
//                      with it after a key, so it is answered with the table at 10000, as "#GT=10000"
// Each is answered by "#R<addr>=<value>" lines for the registers concerned, then "#OK"
// ("#ERROR" for a line it does not understand), every line ending in "\n".
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace DeviceSimulator
{
    public class TextProtocol
    {
        private readonly Simulator _Sim;

        public TextProtocol(Simulator sim)
        {
            _Sim = sim;
        }

        public void Serve(TcpClient client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.UTF8);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                _Sim.Log("text " + line);
                var reply = Encoding.UTF8.GetBytes(Answer(line));
                stream.Write(reply, 0, reply.Length);
            }
        }

        public string Answer(string command)
        {
            var reply = new StringBuilder();
            int count = 0;
            ushort start = 0, value;
            int equals = command.IndexOf('=');
            if (command.StartsWith("#GR=") && ushort.TryParse(command.Substring(4), out start))
                count = 1;
            else if (command.StartsWith("#GT=") && ushort.TryParse(command.Substring(4), out start))
                _Sim.Tables.TryGetValue(start, out count);
            else if (command.StartsWith("#R") && equals > 2 && ushort.TryParse(command.Substring(2, equals - 2), out start)
                && ushort.TryParse(command.Substring(equals + 1), out value))
            {
                _Sim.Registers[start] = value;
                count = 1;
            }
            else if (command.StartsWith("#CMD "))
                _Sim.Tables.TryGetValue(start = 10000, out count);
            else
                return "#ERROR\n";

            for (int i = start; i < start + count && i < 65536; i++)
                reply.Append("#R" + i + "=" + _Sim.Registers[i] + "\n");
            return reply.Append("#OK\n").ToString();
        }
    }
}
