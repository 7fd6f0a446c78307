/*
 * Checks RemoteHandler's model probing, table reads, register writes and configuration upload
 * against a simulated unit started with command-line options. The serial and cloud tests share
 * ReadTableAndWriteRegister, which needs only a CommunicationHandler, so the same steps run over
 * each channel. The text test drives TCPQueueConnection directly with the commands that the map
 * generates. WaitFor comes from SimulatedUnit through the static using.
 */
using System;
using System.IO;
using RemoteHandler;
using Xunit;
using static Tests.SimulatedUnit;

namespace Tests
{
    /// <summary>
    /// RemoteHandler's channels against the simulated unit: serial (through the bridge), cloud and
    /// the TCP text protocol.
    /// </summary>
    public class DeviceLinkTests
    {
        /// <summary>
        /// There are two ranges. SelfDescriptor covers addresses 100 to 109, which include the
        /// three identity registers, and UserSettings covers 2000 and 2001.
        /// </summary>
        const string Map = @"<LTCDevice WhoAmI=""0"" ParameterSetID=""11"" Name=""LTC"" SlaveID=""1"">
  <Registers>
    <Register Table=""SelfDescriptor"" Name=""WhoAmI"" Address=""101"" />
    <Register Table=""SelfDescriptor"" Name=""FirmwareVersion"" Address=""102"" />
    <Register Table=""SelfDescriptor"" Name=""ParameterSetID"" Address=""107"" />
    <Register Table=""UserSettings"" Name=""UserPosition0"" Address=""2000"" />
    <Register Table=""UserSettings"" Name=""UserPosition1"" Address=""2001"" />
  </Registers>
  <RegisterRanges>
    <Range Name=""SelfDescriptor"" Type=""Information"" Start=""100"" Length=""10"" />
    <Range Name=""UserSettings"" Type=""Configuration"" Start=""2000"" Length=""2"" />
  </RegisterRanges>
</LTCDevice>";

        /// <summary>
        /// The second case uses a nonzero vendor and different identity values, which shows the
        /// finder's fields come from the unit and not from defaults.
        /// </summary>
        [Theory]
        [InlineData(0, 10349, 11, 0)]
        [InlineData(1, 40040, 4, 0xB320)]
        public void ModelFinderIdentifiesTheUnit(int whoami, int firmware, int paramset, int vendor)
        {
            using (var unit = new SimulatedUnit("--whoami " + whoami + " --firmware " + firmware + " --paramset " + paramset
                + " --vendor " + vendor + " --serial 7-123456"))
            {
                // The results are read straight after the constructor, with no waiting.
                var finder = new ModelFinder(new ConnectionConfig { Port = unit.OpenSerialLine() }, 1, 100, 15);

                Assert.False(finder.ConnectionError);
                Assert.Equal(whoami, finder.WhoAmI);
                Assert.Equal(firmware, finder.Firmware);
                Assert.Equal(paramset, finder.ParameterSetID);
                Assert.Equal(vendor, finder.VendorID);
                Assert.Equal("7-123456", finder.SerialText);
            }
        }

        [Fact]
        public void ModelFinderReportsAConnectionErrorWhenNoUnitAnswers()
        {
            // The unit is started with --slave 5, so the probe gets no answer, and WhoAmI stays 0.
            using (var unit = new SimulatedUnit("--slave 5"))
            {
                var finder = new ModelFinder(new ConnectionConfig { Port = unit.OpenSerialLine() }, 1, 100, 15);

                Assert.True(finder.ConnectionError);
                Assert.Equal(0, finder.WhoAmI);
            }
        }

        /// <summary>
        /// A table read fills the device's registers, and setting a register sends it to the unit.
        /// </summary>
        static void ReadTableAndWriteRegister(SimulatedUnit unit, CommunicationHandler communication)
        {
            // The device is built from Map, so only its two tables and five registers exist.
            var device = new Device { LTCDevice = LTCDevice.Open(Map) };
            // Once Channel is set, assigning a register's Value sends that register through this
            // handler.
            device.Channel = communication;
            try
            {
                communication.ReadTable(device.LTCDevice, "SelfDescriptor");
                // ReadTable only queues the read, so the values are waited for.
                WaitFor(() => device["SelfDescriptor.FirmwareVersion"].Value == 10349 && device["SelfDescriptor.ParameterSetID"].Value == 11);

                // 0x0D11 holds a carriage return and an XON byte, which a terminal line must pass unchanged.
                device["UserSettings.UserPosition1"].Value = 0x0D11;
                WaitFor(() => unit[2001] == 0x0D11);

                // A read queued after the write: when its values are in, the write is done.
                communication.ReadTable(device.LTCDevice, "UserSettings");
                // Both callers preset 2000 to 77 with --set, so 77 arriving shows the second read
                // came back.
                WaitFor(() => device["UserSettings.UserPosition0"].Value == 77);
            }
            finally
            {
                // Closed in finally, so a failed wait doesn't leave the link open for the next
                // test.
                communication.Close();
            }
        }

        [Fact]
        public void SerialLinkReadsATableAndWritesARegister()
        {
            using (var unit = new SimulatedUnit("--firmware 10349 --paramset 11 --set 2000=77"))
                ReadTableAndWriteRegister(unit, new CommunicationHandler(new ConnectionConfig { Port = unit.OpenSerialLine() }));
        }

        [Fact]
        public void ConfigDownloaderUploadsAConfigurationAndReadsItBack()
        {
            using (var unit = new SimulatedUnit("--whoami 0 --firmware 10349 --paramset 11"))
            {
                var communication = new CommunicationHandler(new ConnectionConfig { Port = unit.OpenSerialLine() });
                // A full device of set 11. Every register gets (address mod 251) + 1, so address
                // 300 gets 49 + 1 = 50; values vary with the address and are never 0.
                var dut = new Device(Device.WhoAmIs.LTC, 11);
                foreach (var register in dut.Registers)
                    register.Value = (ushort)(register.Address % 251 + 1);
                dut.Channel = communication;
                // 10349 is the same firmware the unit was started with.
                var downloader = new ConfigDownloader(10349)
                {
                    Communication = communication,
                    DUT = dut,
                    Configuration = new DeviceConfiguration { Device = dut }
                };
                bool success = false;
                downloader.OnSuccess += () => success = true;
                downloader.AttachEvent();

                // DoWork returns a task. Wait returns false after 60 s, so a stuck upload fails
                // the assert instead of hanging the run.
                Assert.True(downloader.DoWork().Wait(60000));
                Assert.True(success);
                // Compares one register's value from the configuration with what the unit holds at
                // that register's address.
                Assert.Equal(dut["MotorDrive.Motor1.InvertSenseDirection"].Value, unit[dut["MotorDrive.Motor1.InvertSenseDirection"].Address]);
                communication.Close();
            }
        }

        [Fact]
        public void CloudLinkReadsATableAndWritesARegister()
        {
            using (var unit = new SimulatedUnit("--firmware 10349 --paramset 11 --set 2000=77 --cloudkey key-1"))
            {
                // The cloud ID and key are static on ConnectionConfig, so they are set before the
                // handler is built, and they stay set for any later test.
                ConnectionConfig.CloudID = unit.CloudID;
                ConnectionConfig.CloudKey = "key-1";
                ReadTableAndWriteRegister(unit, new CommunicationHandler(new ConnectionConfig { CloudConnect = true, CloudAddress = unit.CloudAddress }));
            }
        }

        [Fact]
        public void TextConnectionGetsATableAndWritesARegister()
        {
            // The text server reads its register map from a file, so Map is written to a temp file
            // that is passed with --map, quoted in case the path contains spaces.
            var mapfile = Path.GetTempFileName();
            File.WriteAllText(mapfile, Map);
            using (var unit = new SimulatedUnit("--firmware 10349 --paramset 11 --map \"" + mapfile + "\""))
            {
                var device = new Device { LTCDevice = LTCDevice.Open(Map) };
                var connection = new TCPQueueConnection("127.0.0.1", (ushort)unit.TextPort) { SemaphoreString = "#OK" };
                // Replies are parsed into device, which has no Channel, so the register write
                // below is queued by hand with AddWriteQ.
                connection.DeviceMessageReceived += (sender, message) => device.ParseTextMessage(message);
                connection.Connect();
                try
                {
                    // Commands are queued only after Connected turns true.
                    WaitFor(() => connection.Connected);
                    // Each command is sent as one line, ending in a newline.
                    connection.AddReadQ(device.LTCDevice.GetRange("SelfDescriptor").GetTableCommand + "\n", 0);
                    WaitFor(() => device["SelfDescriptor.FirmwareVersion"].Value == 10349 && device["SelfDescriptor.ParameterSetID"].Value == 11);

                    var register = device["UserSettings.UserPosition0"];
                    register.Value = 1234;
                    connection.AddWriteQ(register.TextCommand + "\n", 0);
                    WaitFor(() => unit[2000] == 1234);
                }
                finally
                {
                    connection.Disconnect();
                }
            }
            // The map file is deleted only after the unit has been disposed, outside the using
            // block.
            File.Delete(mapfile);
        }
    }
}
