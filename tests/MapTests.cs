/*
 * Checks the register maps, and the configuration files built from them, without any unit. The
 * theory loads a Device for each device type and version and checks the listed names and fixed
 * addresses, the identity block, the read ranges against the Modbus request size, unique
 * addresses, item collections, the command bank, the documentation template and the layout
 * resource. The facts cover an unknown version, the LMC speed arithmetic, saving and reopening by
 * address through DeviceConfiguration and Device.Restore, enum text shown through a TypeConverter,
 * and converting one file into every parameter set version. Files go to a fresh temporary
 * directory per test, which is deleted at its end.
 */
using System;
using System.IO;
using System.Linq;
using RemoteHandler;
using Xunit;

namespace Tests
{
    public class MapTests
    {
        // Names the programs read for each device type, and the addresses the code fixes.
        [Theory]
        [InlineData(0, 7, 0, "SelfDescriptor.WhoAmI=101,SelfDescriptor.ParameterSetID=107,Keyboard.PressEvent=2002,MotorDrive.Motor1.InvertSenseDirection=28018,MotorDrive.Motor3.InvertSenseDirection=28062,TableSpecification.MechanicalMargin,MotorDrive.MotorBlockedEvent,WifiSettings.SSIDChar15")]
        [InlineData(0, 8, 0, "GUISupport.TablePosition=10005,MoveDescriptor.MoveProgress=12000,SystemStatus.ErrorType=14006,UserSettings.UserPosition0=26000,TableSpecification.MechanicalMarginTop,MotorDrive.Common.MotorBlockedEvent,GenericSettings.ModbusPass3")]
        [InlineData(0, 10, 0, "Keyboard.PositionInfo=2000,NormalModeSettings.PathRaw,ReferenceModeSettings.M1StopCurrent,WifiSettings.PSKChar31,GenericSettings.BaudRate")]
        [InlineData(0, 11, 0, "Keyboard.PressEvent=2002,SystemControl.Save,GenericSettings.WizardAccess,TableSpecification.SafetyAreaDistance,I2tSettings.Motor4.I2tLimit")]
        [InlineData(1, 3, 1, "HMITable.M1.Position,MotorSpecification.M4.UserPosition4,CollisionSettings.Motor2.DynamicOverCurrentLimit=40002,MoveStatus.M3.ChannelState,SystemControl.MotorID,WifiSettings.SSIDChar15")]
        [InlineData(1, 4, 1, "GroupSpecification.G4.Position.Range,GroupDescriptor.G1.ScaledPosition,KeyboardSettings.KeyboardType,MotorDrive.M4.Current.Kp,KeyboardParameters.KeyboardCommand")]
        [InlineData(2, 1, 2, "PeripheriaInfoTable.Port5Scan,MotorInfo.Port5.M1.Current,HubConfig.TestMargin,SystemControl.HubCommand,SystemStatus.Port0RunConfigSync,Keyboard.PressEvent=2002")]
        [InlineData(3, 1, 3, "CellInfo.CellVoltages8,CellInfo.CellBalances0,SystemControl.ChargeFET,SystemControl.BalanceStep")]
        [InlineData(4, 11, 0, "Keyboard.PressEvent=2002,TableSpecification.SpeedTarget")]
        [InlineData(5, 4, 1, "GroupSpecification.G1.Position.Kp,MotorSpecification.M1.SpeedTarget")]
        [InlineData(6, 11, 0, "Keyboard.PressEvent=2002,UserSettings.UserPosition3")]
        public void EveryMapLoadsWithTheNamesItsDeviceTypeUses(int whoami, int version, int tablesOf, string names)
        {
            var device = new Device(whoami, version);

            Assert.NotNull(device.LTCDevice);
            Assert.Equal(whoami, (int)device.WhoAmI);
            Assert.Equal(version, device.ParameterSetID);
            foreach (var entry in names.Split(','))
            {
                // An entry "SelfDescriptor.WhoAmI=101" splits into a name and an address, and both
                // are checked; a name alone must only resolve to a nonzero address.
                var parts = entry.Split('=');
                var register = device[parts[0]];
                // Address 0 counts as missing; the message names the map, for example I0-V7.
                Assert.True(register.Address != 0, parts[0] + " missing in I" + whoami + "-V" + version);
                if (parts.Length == 2)
                    Assert.Equal(ushort.Parse(parts[1]), register.Address);
            }
            // The identity block sits where ModelFinder reads it, in every map.
            Assert.Equal(new ushort[] { 101, 102, 103, 104, 105, 106, 107, 108, 109, 122, 146 },
                new[] { "WhoAmI", "FirmwareVersion", "HardwareVersion", "SerialNumberLow", "SerialNumberMid", "SerialNumberHigh",
                    "ParameterSetID", "VendorID", "VendorProductID", "MaxMotorCount", "BuildIndex" }
                .Select(n => device["SelfDescriptor." + n].Address).ToArray());

            foreach (var range in device.RegisterRange)
            {
                var registers = device.Registers.Where(r => r.Table == range.Name).ToList();
                // Each read fits one Modbus request and holds its own registers.
                Assert.InRange((int)range.Length, 1, 125);
                // For example a range starting at 100 with length 125 must hold only registers
                // from 100 to 224.
                Assert.All(registers, r => Assert.InRange(r.Address, range.Start, range.Start + range.Length - 1));
                // Rows whose tables belong to the hub or the battery (tablesOf 2 and 3) skip this
                // check.
                if (range.Type != LTCDevice.RegisterRange.RangeTypes.Configuration && tablesOf < 2)
                    // Only Configuration ranges are read back after a download; the rest must
                    // stay out of the comparison (hub and battery tables are not listed there).
                    Assert.Contains(range.Name, Device.ExcludeTablesFromCompare);
            }
            // No two registers may share an address, since saved files are read back by address.
            Assert.Equal(device.Registers.Count, device.Registers.Select(r => r.Address).Distinct().Count());
            // After FillUpCollections, every item of the configuration and data collections must
            // have one register for each register number it lists.
            device.FillUpCollections();
            Assert.All(device.LTCDevice.ConfigCollection.Concat(device.LTCDevice.DataCollection).SelectMany(c => c.Items),
                i => Assert.Equal(i.RegisterNumbers.Count, i.Registers.Count));

            // The mass parameter list's command bank for this type names registers of this map.
            var bank = new CommandBankHandler(Device.GetResourceTextFile("CommandBank-" + (device.WhoAmI == Device.WhoAmIs.LTCD ? "LTC" : device.WhoAmI.ToString()) + ".xml"));
            Assert.NotEmpty(bank.Commands);
            foreach (var line in bank.Commands.SelectMany(c => c.CommandText.Split('\n')))
                Assert.True(device[line.Split('=')[0].Trim()].Address != 0, line);

            // No "{$" placeholder may remain, and WhoAmI's address 101 must appear as a register
            // cell.
            var doc = device.GenerateDoc(Device.GetResourceTextFile("DocumentationTemplate.html"));
            Assert.DoesNotContain("{$", doc);
            Assert.Contains("<td class=\"register\">101</td>", doc);

            var layout = DeviceConfiguration.OpenResource(Device.GetResourceTextFile("ParamSet-I" + whoami + "-V" + version + "-Layout.xml"));
            Assert.Equal(whoami, layout.Device.LTCDevice.WhoAmI);
            // A type with its own tables has Map -1; one that uses another type's tables names it,
            // so row (4, 11, 0) expects 0 and row (1, 3, 1) expects -1.
            Assert.Equal(whoami == tablesOf ? -1 : tablesOf, layout.Device.LTCDevice.Map);
        }

        [Fact]
        public void UnknownVersionGivesNoMapInsteadOfThrowing()
        {
            // Version 99 has no map: the device has no LTCDevice and reports parameter set 0
            // rather than throwing.
            var device = new Device(Device.WhoAmIs.LMC, 99);

            Assert.Null(device.LTCDevice);
            Assert.Equal(0, device.ParameterSetID);
        }

        [Fact]
        public void LMCSpecificationGivesAMotorItsSpeedsAndSkipsTheRampsOfAMotorWithoutRampTimes()
        {
            var device = new Device(Device.WhoAmIs.LMC, 4);
            // Each "name=value" pair is split at "=" and written to the map; motor 2 gets no
            // values at all.
            foreach (var pair in new[] { "NormalModeSettings.M1.PathRaw=1000", "NormalModeSettings.M1.PathLength=500", "MotorDrive.M1.SpeedMeasurementPrescaler=50",
                "MotorSpecification.M1.SpeedTarget=20", "MotorSpecification.M1.AccelerationTime=100", "MotorSpecification.M1.DecelerationTime=200",
                "MotorSpecification.M1.ReferenceSpeedTarget=10", "MotorSpecification.M1.ReferenceAccelerationTime=50" })
                device[pair.Split('=')[0]].Value = ushort.Parse(pair.Split('=')[1]);

            device.LMCApplySpecification(1);
            // Motor 2 has zero ramp times, so this call must return without dividing by them;
            // nothing of motor 2 is asserted.
            device.LMCApplySpecification(2);

            // 20 mm/s x 2 raw/mm x 80 x 50 / 10000 = 16; ramps 16 x 50 / 100, / 200; reference 8 x 50 / 50.
            Assert.Equal(16, device["NormalModeSettings.M1.SpeedTarget"].Value);
            Assert.Equal(8, device["NormalModeSettings.M1.SpeedIncrement"].Value);
            Assert.Equal(4, device["NormalModeSettings.M1.SpeedDecrement"].Value);
            Assert.Equal(8, device["ReferenceModeSettings.M1.SpeedIncrement"].Value);
        }

        static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "maptests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static Device Reopen(string file)
        {
            // As the programs open a file: a fresh device of the file's type, values by address.
            var opened = DeviceConfiguration.Open(file);
            var restore = new Device.Restore(file);
            var device = new Device(opened.Device.LTCDevice.WhoAmI, opened.Device.LTCDevice.ParameterSetID);
            device.Registers.ForEach(r => r.Value = restore.GetValue(r.Address));
            return device;
        }

        [Fact]
        public void SavedConfigurationRestoresItsValuesByAddress()
        {
            var dir = TempDir();
            var config = new DeviceConfiguration { Device = new Device(Device.WhoAmIs.LTC, 11) };
            config.Device["TableSpecification.SpeedTarget"].Value = 40;
            config.Device["SystemStatus.ErrorType"].Value = 5;
            config.Device.SSID = "lab";
            // The last register of a text may hold two characters, high byte first.
            config.Device["ControllerName.NameChar15"].Value = 0x4142;
            config.Device["WifiSettings.PSKChar31"].Value = 0x4344;
            config.Metadata.Customer = "ACME";
            // Firmware 40040 build 100: the file carries motor 1's sense direction for motor 3.
            config.Device["SelfDescriptor.FirmwareVersion"].Value = 40040;
            config.Device["SelfDescriptor.BuildIndex"].Value = 100;
            config.Device["MotorDrive.Motor1.InvertSenseDirection"].Value = 1;

            config.Save(Path.Combine(dir, "full.ltc"));
            // Passing true writes the minimal file, which is read directly below without Reopen.
            config.Save(Path.Combine(dir, "minimal.ltc"), true);

            var full = Reopen(Path.Combine(dir, "full.ltc"));
            Assert.Equal(11, full.ParameterSetID);
            Assert.Equal(40, full["TableSpecification.SpeedTarget"].Value);
            Assert.Equal(5, full["SystemStatus.ErrorType"].Value);
            Assert.Equal("lab", full.SSID);
            Assert.Equal("AB", full.ControllerName);
            Assert.Equal("CD", full.PSK);
            // Motor 3's sense direction reads back the 1 that was set for motor 1.
            Assert.Equal(1, full["MotorDrive.Motor3.InvertSenseDirection"].Value);
            Assert.Equal("ACME", DeviceConfiguration.Open(Path.Combine(dir, "full.ltc")).Metadata.Customer);
            // The minimal file keeps the configuration tables only.
            var minimal = new Device.Restore(Path.Combine(dir, "minimal.ltc"));
            Assert.Equal(40, minimal.GetValue(config.Device["TableSpecification.SpeedTarget"].Address));
            // ErrorType is a status register, so the minimal file does not hold it.
            Assert.False(minimal.PropertyExists(config.Device["SystemStatus.ErrorType"].Address));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EnumValuesAndNamesShowAsTheirDescriptionsAndOtherTextAsItIs()
        {
            // The value, its name and its description all give the same text, and other text comes
            // back unchanged.
            var converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Device.SystemModes));
            Assert.Equal("Low power", converter.ConvertTo(Device.SystemModes.LowPowerMode, typeof(string)));
            Assert.Equal("Low power", converter.ConvertTo("LowPowerMode", typeof(string)));
            Assert.Equal("Low power", converter.ConvertTo("Low power", typeof(string)));
        }

        [Fact]
        public void ConversionWritesEveryParameterSetVersion()
        {
            var dir = TempDir();
            var v11 = new DeviceConfiguration { Device = new Device(Device.WhoAmIs.LTC, 11) };
            v11.Device["TableSpecification.SpeedTarget"].Value = 35;
            v11.Device["MotorDrive.Common.MotorBlockedEvent"].Value = 3;
            v11.Save(Path.Combine(dir, "v11.ltc"));
            var v7 = new DeviceConfiguration { Device = new Device(Device.WhoAmIs.LTC, 7) };
            v7.Device["TableSpecification.MechanicalMargin"].Value = 12;
            v7.Device["MotorDrive.MotorBlockedEvent"].Value = 4;
            v7.Save(Path.Combine(dir, "v7.ltc"));

            // Each conversion writes one file per version, named "V<version>_" plus the target's
            // name, and returns true.
            Assert.True(DeviceConfiguration.ConvertConfiguration(Path.Combine(dir, "v11.ltc"), Path.Combine(dir, "a.ltc")));
            Assert.True(DeviceConfiguration.ConvertConfiguration(Path.Combine(dir, "v7.ltc"), Path.Combine(dir, "b.ltc")));
            // A missing source and a source that is not XML both return false, and nothing is
            // written for the latter.
            Assert.False(DeviceConfiguration.ConvertConfiguration(Path.Combine(dir, "missing.ltc"), Path.Combine(dir, "c.ltc")));
            File.WriteAllText(Path.Combine(dir, "text.ltc"), "no xml");
            Assert.False(DeviceConfiguration.ConvertConfiguration(Path.Combine(dir, "text.ltc"), Path.Combine(dir, "d.ltc")));
            Assert.Empty(Directory.GetFiles(dir, "*_d.ltc"));

            foreach (var version in new[] { 7, 8, 10, 11 })
            {
                var converted = Reopen(Path.Combine(dir, "V" + version + "_a.ltc"));
                Assert.Equal(version, converted.ParameterSetID);
                Assert.Equal(35, converted["TableSpecification.SpeedTarget"].Value);
                // The V7 map has no Common motor-blocked name, so 0 is expected there and 3 in the
                // other versions.
                Assert.Equal(version == 7 ? 0 : 3, converted["MotorDrive.Common.MotorBlockedEvent"].Value);
            }
            // From V7 to V10 the single margin and the motor-blocked settings move to their new names.
            var moved = Reopen(Path.Combine(dir, "V10_b.ltc"));
            Assert.Equal(12, moved["TableSpecification.MechanicalMarginTop"].Value);
            Assert.Equal(12, moved["TableSpecification.MechanicalMarginBottom"].Value);
            Assert.Equal(4, moved["MotorDrive.Common.MotorBlockedEvent"].Value);
            // The V7 source had neither setting, so these values come from the conversion into V10
            // itself.
            Assert.Equal(6, moved["GenericSettings.BaudRate"].Value);
            Assert.Equal(90, moved["GenericSettings.DriveTemperatureLimit"].Value);
            Directory.Delete(dir, true);
        }
    }
}
