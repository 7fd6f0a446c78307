using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Test fixture: runs the device simulator (stubs/DeviceSimulator) on free loopback ports and, on
    /// request, the serial bridge (stubs/serial-bridge.sh) on a free /dev/ttyUSB&lt;N&gt;; stops both
    /// on Dispose. The test process needs LD_PRELOAD=stubs/bin/modemlines.so (set by .ci/run) to open
    /// the bridge's port.
    /// </summary>
    public sealed class SimulatedUnit : IDisposable
    {
        private readonly Process _Simulator;
        private Process _Bridge;
        public int ModbusPort, TextPort;
        public string CloudAddress;
        public Guid CloudID;

        public SimulatedUnit(string options)
        {
            _Simulator = Start("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceSimulator.exe")
                + "\" --modbus 0 --text 0 --cloud 0 " + options);
            string line;
            while ((line = _Simulator.StandardOutput.ReadLine()) != "ready")
            {
                if (line == null)
                    throw new InvalidOperationException("simulator: " + _Simulator.StandardError.ReadToEnd());
                var words = line.Split(' ');
                if (words[0] == "modbus")
                    ModbusPort = int.Parse(words[1].Split(':')[1]);
                if (words[0] == "text")
                    TextPort = int.Parse(words[1].Split(':')[1]);
                if (words[0] == "cloud")
                {
                    CloudAddress = words[1].Substring(0, words[1].IndexOf('?'));
                    CloudID = Guid.Parse(words[1].Substring(words[1].IndexOf("id=") + 3));
                }
            }
        }

        /// <summary>
        /// Starts the serial bridge to this unit and returns its port name.
        /// </summary>
        public string OpenSerialLine()
        {
            Assert.Contains("modemlines.so", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "serial-bridge.sh")))
                dir = dir.Parent;
            int n = 10 + new Random().Next(80);
            while (File.Exists("/dev/ttyUSB" + n))
                n++;
            _Bridge = Start("bash", "\"" + Path.Combine(dir.FullName, "stubs", "serial-bridge.sh") + "\" " + n + " " + ModbusPort);
            if (_Bridge.StandardOutput.ReadLine() == null)
                throw new InvalidOperationException("serial bridge: " + _Bridge.StandardError.ReadToEnd());
            return "/dev/ttyUSB" + n;
        }

        /// <summary>
        /// One register as the unit holds it, asked or written over its text port.
        /// </summary>
        public ushort this[int address]
        {
            get
            {
                var line = Ask("#GR=" + address);
                return ushort.Parse(line.Substring(line.IndexOf('=') + 1));
            }
            set
            {
                Ask("#R" + address + "=" + value);
            }
        }

        private string Ask(string command)
        {
            using (var client = new TcpClient("127.0.0.1", TextPort))
            {
                var request = Encoding.ASCII.GetBytes(command + "\n");
                client.GetStream().Write(request, 0, request.Length);
                return new StreamReader(client.GetStream()).ReadLine();
            }
        }

        /// <summary>
        /// Waits until the unit, started with -v, logs a request that ends with the text.
        /// </summary>
        public void WaitForRequest(string text)
        {
            var read = System.Threading.Tasks.Task.Run(() =>
            {
                string line;
                while ((line = _Simulator.StandardOutput.ReadLine()) != null && !line.EndsWith(text))
                {
                }
                return line != null;
            });
            Assert.True(read.Wait(5000) && read.Result, text + " not received");
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
                Thread.Sleep(20);
            Assert.True(condition(), "not reached within " + milliseconds + " ms");
        }

        private static Process Start(string file, string arguments)
        {
            return Process.Start(new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
        }

        public void Dispose()
        {
            if (_Bridge != null)
            {
                // TERM lets the script stop socat and remove the link.
                Start("kill", "-TERM " + _Bridge.Id).WaitForExit();
                _Bridge.WaitForExit(3000);
            }
            _Simulator.Kill();
            _Simulator.WaitForExit(3000);
        }
    }
}
