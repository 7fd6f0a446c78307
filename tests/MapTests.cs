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
                var parts = entry.Split('=');
                var register = device[parts[0]];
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
                Assert.All(registers, r => Assert.InRange(r.Address, range.Start, range.Start + range.Length - 1));
                if (range.Type != LTCDevice.RegisterRange.RangeTypes.Configuration && tablesOf < 2)
                    // Only Configuration ranges are read back after a download; the rest must
                    // stay out of the comparison (hub and battery tables are not listed there).
                    Assert.Contains(range.Name, Device.ExcludeTablesFromCompare);
            }
            Assert.Equal(device.Registers.Count, device.Registers.Select(r => r.Address).Distinct().Count());
            device.FillUpCollections();
            Assert.All(device.LTCDevice.ConfigCollection.Concat(device.LTCDevice.DataCollection).SelectMany(c => c.Items),
                i => Assert.Equal(i.RegisterNumbers.Count, i.Registers.Count));

            var layout = DeviceConfiguration.OpenResource(Device.GetResourceTextFile("ParamSet-I" + whoami + "-V" + version + "-Layout.xml"));
            Assert.Equal(whoami, layout.Device.LTCDevice.WhoAmI);
            Assert.Equal(whoami == tablesOf ? -1 : tablesOf, layout.Device.LTCDevice.Map);
        }

        [Fact]
        public void UnknownVersionGivesNoMapInsteadOfThrowing()
        {
            var device = new Device(Device.WhoAmIs.LMC, 99);

            Assert.Null(device.LTCDevice);
            Assert.Equal(0, device.ParameterSetID);
        }
    }
}
