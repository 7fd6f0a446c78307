// Stand-in for the controller hardware (an LTC, LMC, Hub or Battery unit). It keeps 65536 holding
// registers and answers from them on three loopback ports:
// - Modbus RTU frames over TCP (RtuSlave.cs); stubs/serial-bridge.sh links a /dev/ttyUSB<N>
//   pseudo-terminal to this port, so the programs reach it as a serial port;
// - the text protocol of TCPQueueConnection and ClientConnection (TextProtocol.cs);
// - the cloud WebSocket link of CloudExtensionRS485 and the cloud interface list (CloudEndpoint.cs).
// Writes are stored and reads come from the store; the identity block 100..109 comes from options.
//
// mono DeviceSimulator.exe [options]          numbers may be written as 0x...; port 0 = any free port
//   --whoami N --firmware N --hardware N --serial HIGH-NUMBER --paramset N --vendor N --vendorproduct N
//   --set ADDR=VALUE      preset any register (repeatable)
//   --slave N             Modbus slave id (default 1)
//   --map FILE            register map XML; its ranges give the table lengths of "#GT="
//   --modbus PORT (5020)  --text PORT (15000)  --cloud PORT (5080)  --cloudkey KEY  --cloudid GUID
//   -v                    print every request
// It prints the address of each port, then "ready".
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

namespace DeviceSimulator
{
    public class Simulator
    {
        public readonly ushort[] Registers = new ushort[65536];
        public byte SlaveID = 1;
        public bool Verbose;
        public Guid CloudID = Guid.NewGuid();
        public string CloudKey = null;
        /// <summary>Table start address -> length, from the map given with --map.</summary>
        public readonly Dictionary<int, int> Tables = new Dictionary<int, int>();

        public void Log(string text)
        {
            if (Verbose)
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + text);
        }

        public void LoadTables(string mapfile)
        {
            foreach (var range in XDocument.Load(mapfile).Descendants("Range"))
            {
                var start = range.Attribute("Start");
                var length = range.Attribute("Length");
                if (start != null && length != null && !Tables.ContainsKey(int.Parse(start.Value)))
                    Tables[int.Parse(start.Value)] = int.Parse(length.Value);
            }
        }

        public static ushort ParseNumber(string text)
        {
            return text.StartsWith("0x") ? Convert.ToUInt16(text.Substring(2), 16) : ushort.Parse(text);
        }

        /// <summary>
        /// Listens on a loopback port and runs one thread per client; returns the port in use.
        /// </summary>
        public static int Listen(int port, Action<TcpClient> serve)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    new Thread(() =>
                    {
                        try
                        {
                            serve(client);
                        }
                        catch (Exception)
                        {
                        }
                        client.Close();
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public static int Main(string[] args)
        {
            var sim = new Simulator();
            int modbus = 5020, text = 15000, cloud = 5080;
            var identity = new Dictionary<string, int>() { { "--whoami", 101 }, { "--firmware", 102 }, { "--hardware", 103 },
                { "--paramset", 107 }, { "--vendor", 108 }, { "--vendorproduct", 109 } };
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == "-v")
                    {
                        sim.Verbose = true;
                        continue;
                    }
                    string option = args[i], value = args[++i];
                    if (identity.ContainsKey(option))
                        sim.Registers[identity[option]] = ParseNumber(value);
                    else if (option == "--serial")
                    {
                        // Shown as High-(Mid*65536+Low), registers 104 Low, 105 Mid, 106 High.
                        uint number = uint.Parse(value.Split('-')[1]);
                        sim.Registers[104] = (ushort)number;
                        sim.Registers[105] = (ushort)(number >> 16);
                        sim.Registers[106] = ushort.Parse(value.Split('-')[0]);
                    }
                    else if (option == "--set")
                        sim.Registers[ParseNumber(value.Split('=')[0])] = ParseNumber(value.Split('=')[1]);
                    else if (option == "--slave")
                        sim.SlaveID = (byte)ParseNumber(value);
                    else if (option == "--map")
                        sim.LoadTables(value);
                    else if (option == "--modbus")
                        modbus = int.Parse(value);
                    else if (option == "--text")
                        text = int.Parse(value);
                    else if (option == "--cloud")
                        cloud = int.Parse(value);
                    else if (option == "--cloudkey")
                        sim.CloudKey = value;
                    else if (option == "--cloudid")
                        sim.CloudID = Guid.Parse(value);
                    else
                        throw new ArgumentException("unknown option " + option);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message + "\nOptions: see the top of stubs/DeviceSimulator/Program.cs");
                return 2;
            }

            Console.WriteLine("WhoAmI " + sim.Registers[101] + ", firmware " + sim.Registers[102] + ", parameter set "
                + sim.Registers[107] + ", serial " + sim.Registers[106] + "-" + (sim.Registers[105] * 65536 + sim.Registers[104])
                + ", vendor " + sim.Registers[108] + ", slave " + sim.SlaveID);
            Console.WriteLine("modbus 127.0.0.1:" + Listen(modbus, new RtuSlave(sim).Serve));
            Console.WriteLine("text 127.0.0.1:" + Listen(text, new TextProtocol(sim).Serve));
            int cloudport = Listen(cloud, new CloudEndpoint(sim).Serve);
            Console.WriteLine("cloud ws://127.0.0.1:" + cloudport + "/ws-device?id=" + sim.CloudID
                + " interfaces ws://127.0.0.1:" + cloudport + "/ws-interfaces");
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
