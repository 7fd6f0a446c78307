/*
 * Wraps a register map loaded from an embedded XML resource, chosen by WhoAmI and Version, and
 * exposes its registers by full name, alternate name or address through two indexers. Nearly every
 * property and helper reads and writes through those indexers. These include serial and Wi-Fi
 * text, IP words, group-wide writes, scripts, and the conversion of table specifications into raw
 * drive units. Constructing with a version runs InitDevice, which opens the map, may reopen it
 * under another map number, and then hooks register change events and copies help texts. Register
 * changes come back through r_RegisterChanged and are relayed to RegisterChanged subscribers.
 * Setting Channel registers the map with a CommunicationHandler, which PollSyncTable and
 * ClearQueue then use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace RemoteHandler
{
    /// <summary>
    /// Many members carry XmlIgnore, so XML serialization keeps mainly the map (LTCDevice) and
    /// PatchRegisters. Everything else here is derived from register values or rebuilt after
    /// loading.
    /// </summary>
    [Serializable]
    public class Device
    {
       
        /// <summary>
        /// Static and shared by every instance. The field is readonly, but the list it points to
        /// can still be changed at run time, and any such change is seen by all devices.
        /// </summary>
        public static readonly List<int> AvailableVendorIDs = new List<int>() { 0xB320, 0xF9B1 };
        /// <summary>
        /// These numbers are in the same space as Version and ParameterSetID. For example, 10 and
        /// 11 are at or above the threshold in WifiTextLenght that selects 32-register Wi-Fi text,
        /// while 7 and 8 select 16.
        /// </summary>
        public static readonly List<int> AvailableParamtersetVersions = new List<int>() { 7, 8, 10, 11 };

        /// <summary>
        /// Entries come in two forms: a bare table name such as MotorControl, and a dotted
        /// table.register or table.block name such as MotorControl.M1 or UserSettings.TiltStep.
        /// Code matching against it must handle whole tables and single entries alike.
        /// </summary>
        public static readonly List<string> ExcludeTablesFromCompare = new List<string>() { "TraceSetting", "SystemControl", "Keyboard", "ErrorNotebook", "SelfDescriptor", "GUISupport", "MoveDescriptor", 
            "SystemStatus", "HardwareStatus", "HMITable", "MotorDescriptor", "TraceInfo", "PeripherialStatus", "KeyboardInformation", "KeyboardParameters", "GenericSettings.MotorControlLoopCount",
            "UserSettings.UserPositionRaw0","UserSettings.UserPositionRaw1","UserSettings.UserPositionRaw2","UserSettings.UserPositionRaw3","UserSettings.UserLowLimitPositionRaw","UserSettings.UserHighLimitPositionRaw",
            "UserSettingsBackup.UserPositionRaw0","UserSettingsBackup.UserPositionRaw1","UserSettingsBackup.UserPositionRaw2","UserSettingsBackup.UserPositionRaw3","UserSettingsBackup.UserLowLimitPositionRaw","UserSettingsBackup.UserHighLimitPositionRaw",
            "TableSpecification.LowBatterySpeedTarget","TableSpecification.PositionOffsetLimit","KeyboardSettings.DeactivateMenu","UserSettingsBackup","TestSettings.PeriphTestMode","MiscSetting.HallSensorDivider","UserSettings.TiltStep","MiscSetting",
            "MotorControl.M1", "MotorControl.M2","MotorControl.M3","MotorControl.M4","MotorControl","MotorStatus.M1","MotorStatus.M2","MotorStatus.M3","MotorStatus.M4",
            "MoveDescriptor.M1","MoveDescriptor.M2","MoveDescriptor.M3","MoveDescriptor.M4","MotorDescriptor.M1","MotorDescriptor.M2","MotorDescriptor.M3","MotorDescriptor.M4",
            "MoveStatus.M1","MoveStatus.M2","MoveStatus.M3","MoveStatus.M4","GroupDescriptor","GroupControl","GroupControl.G1","GroupControl.G2","GroupControl.G3","GroupControl.G4",
            "GroupDescriptor.M1","GroupDescriptor.M2","GroupDescriptor.M3","GroupDescriptor.M4","GroupDescriptor.G1","GroupDescriptor.G2","GroupDescriptor.G3","GroupDescriptor.G4","WifiSettings","RemoteSync"};
        
        // these tables will be not converted sntentionaly during conversion
        public static readonly List<string> ExcludeTablesFromConvert = new List<string>() { "TraceSetting", "KeyboardParameters", "KeyboardInformation", "Keyboard", "SystemControl", "MotorControl" };

       // these tables are represents as universial dimensions
        public static readonly List<string> UserDimensions = new List<string>() { "UserSettings.UserPosition0","UserSettings.UserPosition1","UserSettings.UserPosition2","UserSettings.UserPosition3",
            "UserSettings.UserLowLimitPosition","UserSettings.UserHighLimitPosition" };

        /// <summary>
        /// Parameterless constructor for XML deserialization. It does not run InitDevice, so the
        /// map stays null until LTCDevice is assigned. Until then, every indexer, Registers and
        /// RegisterRange dereferences a null map.
        /// </summary>
        public Device()
        {

        }

        /// <summary>
        /// WhoAmI keeps its default of LTC, which is 0. With version 11, the resource looked up is
        /// Device-I0-V11-Map.xml.
        /// </summary>
        public Device(int version)
        {
            Version = version;
            InitDevice();
        }
        /// <summary>
        /// The int is cast to WhoAmIs without a range check, and the number itself goes into the
        /// resource name. For example, whoami 1 with version 8 opens Device-I1-V8-Map.xml.
        /// </summary>
        public Device(int whoami, int version)
        {
            WhoAmI = (WhoAmIs)whoami;
            Version = version;
            InitDevice();
        }
        /// <summary>
        /// Version must be set before InitDevice, because MapXML reads both WhoAmI and Version to
        /// build the resource name.
        /// </summary>
        public Device(WhoAmIs whoami, int version)
        {
            WhoAmI = whoami;
            Version = version;
            InitDevice();
        }

        /// <summary>
        /// Raw values keyed by register full name. ApplySpecification writes them into the map
        /// after copying the path values into TableSpecification and before any scaled value is
        /// derived, so they can override specification inputs. XmlIgnore keeps them out of saved
        /// files.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, ushort> RuntimeDataStore
        {
            get { return _RuntimeDataStore; }
            set { _RuntimeDataStore = value; }
        }
        private Dictionary<string, ushort> _RuntimeDataStore = new Dictionary<string, ushort>();

        /// <summary>
        /// Opens the map for the current WhoAmI and Version. If the opened map names a different
        /// map number, it reopens using that number. It then sets the slave ID and type, subscribes
        /// to register events and fills in help texts. On a null map it stops before any of these
        /// steps, so LTCDevice stays null and callers must check it before using the indexers.
        /// </summary>
        private void InitDevice()
        {
            // MapXML is an empty string when no embedded resource has the computed name. The null
            // check further down is what guards the later steps.
            _LTCDevice = LTCDevice.Open(MapXML);

            // we must reinitializse because the device can have more maps like V3 must have V4-V5, these device use only V3 tables but these can be different from V4-V5
            if (_LTCDevice != null && _LTCDevice.Map > -1)
            {
                // WhoAmI is switched to the map number only long enough for MapXML to build the
                // other resource name, and is then restored. Because _LTCDevice is non-null during
                // the restore, the WhoAmI setter also writes the original type into the newly
                // opened map.
                var whoami = WhoAmI;
                WhoAmI = (WhoAmIs)_LTCDevice.Map;
                _LTCDevice = LTCDevice.Open(MapXML);
                WhoAmI = whoami;
            }

            // If either open returned null, the map is left null and no events are attached.
            if (_LTCDevice == null) return;


            // Fixed slave ID 1. PollSyncTable passes this ID to the channel.
            _LTCDevice.SlaveID = 1;
            _LTCDevice.WhoAmI = (int)WhoAmI;
            // Each call to AttachEvents adds one more handler per register. Calling it again on
            // the same map makes every change relay once per call.
            AttachEvents();
            PullUp();


        }

        /// <summary>
        /// Explicit accessors over the private delegate field. Subscribers are added and removed
        /// directly on onRegisterChanged.
        /// </summary>
        public event EventHandler<LTCDevice.Register.RegisterChangedEventArgs> RegisterChanged
        {
            add { onRegisterChanged += value; }
            remove { onRegisterChanged -= value; }
        }

        /// <summary>
        /// Relays a register change to subscribers, passing a new args object built from the
        /// incoming one. Any exception thrown by a handler is swallowed. Because a multicast
        /// delegate stops at the first handler that throws, subscribers after a failing one are not
        /// called for that change.
        /// </summary>
        virtual public void OnRegisterChanged(LTCDevice.Register.RegisterChangedEventArgs register)
        {
            if (onRegisterChanged != null)
            {
                try
                {
                        onRegisterChanged(this, new LTCDevice.Register.RegisterChangedEventArgs(register));
                }
                catch
                {

                }
            }
        }
               
        /// <summary>
        /// Parameter SetID (Machine ParameterSet). This cannot be modified
        /// </summary>
        [XmlIgnore]
        public int Version { get; private set; }

        /// <summary>
        /// Backing delegate for RegisterChanged. It stays null until the first subscriber is added,
        /// which is why OnRegisterChanged checks it.
        /// </summary>
        private EventHandler<LTCDevice.Register.RegisterChangedEventArgs> onRegisterChanged = null;

        /// <summary>
        /// Maps a group ID (0 to 3) to the zero-based motor indexes in that group. UpdateGroups
        /// fills it, and SetGroupRegister and GetGroupRegister read it.
        /// </summary>
        private Dictionary<int, List<int>> _GroupItems = new Dictionary<int, List<int>>();
        [XmlIgnore]
        public Dictionary<int, List<int>> GroupItems
        {
            get { return _GroupItems; }
        }


        /// <summary>
        /// Defaults to LTC, which is 0. Devices built with the version-only or parameterless
        /// constructors keep this type.
        /// </summary>
        private WhoAmIs _WhoAmI = WhoAmIs.LTC ;
        [XmlIgnore]
        public WhoAmIs WhoAmI
        {
            get
            {
                return _WhoAmI;
            }
            // Keeps the open map's WhoAmI in step with this property. Before a map exists, only
            // the field changes.
            set
            {
                _WhoAmI = value;
                if (_LTCDevice != null) _LTCDevice.WhoAmI = (int)value;
            }
        }

        /// <summary>
        /// Resource name from the numeric type and version. For example, WhoAmI LMC (1) with
        /// Version 8 gives Device-I1-V8-Map.xml. Browsable(false) hides it from a property grid.
        /// </summary>
        [Browsable(false)]
        public string MapXMLName
        {
            get
            {
                return "Device-I" + ((int)WhoAmI).ToString() + "-V" + Version.ToString() + "-Map.xml";
            }
        }

        /// <summary>
        /// Reads the embedded resource named by MapXMLName on every access, with no caching, and
        /// returns an empty string when it is missing.
        /// </summary>
        [Browsable(false)]
        public string MapXML
        {
            get
            {
                return GetResourceTextFile(MapXMLName);
            }
        }

        /// <summary>
        /// Not XmlIgnore, so it is serialized as the LTCDevice element inside Device. This is the
        /// same path that Restore queries with /DeviceConfiguration/Device/LTCDevice.
        /// </summary>
        private LTCDevice _LTCDevice;
        [Browsable(false)]
        public LTCDevice LTCDevice
        {
            get { return _LTCDevice; }
            set { _LTCDevice = value; }
        }

        /// <summary>
        /// Pass-through to the map's ranges. It throws NullReferenceException when no map is open.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public List<LTCDevice.RegisterRange> RegisterRange
        {
            get
            {
                return _LTCDevice.RegisterRanges;
            }
        }
        /// <summary>
        /// The map's own register list, not a copy. Both indexers, GetPollInterval and
        /// GetRegisterByName scan it linearly on every call.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public List<LTCDevice.Register> Registers
        {
            get
            {
                return _LTCDevice.Registers;
            }
        }

        /// <summary>
        /// Used to represent the for loading patchfile after loading an ltc
        /// </summary>
        private List<LTCDevice.Register> _PatchRegisters = new List<LTCDevice.Register>();
        /// <summary>
        /// Serialized with each element named PartialRegister.
        /// </summary>
        [XmlArrayItem("PartialRegister")]
        public List<LTCDevice.Register> PatchRegisters
        {
            get { return _PatchRegisters; }
            set { _PatchRegisters = value; }
        }

        /// <summary>
        /// Replaced with a new empty list at the start of each RunScript and GetScriptValues call.
        /// Only RunScript adds to it, one entry per executed assignment.
        /// </summary>
        [XmlIgnore]
        public List<LTCDevice.Register> LastScriptRegisters { get; private set; } = new List<LTCDevice.Register>();

        /// <summary>
        /// Whole days since the fixed epoch in the code, truncated by the ushort cast; 10.7 elapsed
        /// days gives 10. SaveSettings stores it and GetDateFromTimeStamp turns it back into a
        /// date.
        /// </summary>
        public static ushort TimeStamp
        {
            get
            {
                return (ushort)(DateTime.Now - new DateTime(2022, 1, 1)).TotalDays;
            }
        }

        /// <summary>
        /// The high part is printed alone. Mid is shifted up 16 bits and added to low. For example,
        /// High 12, Mid 1 and Low 5 give "12-65541", because 65536 + 5 = 65541.
        /// </summary>
        public string SerialText
        {
            get
            {
                return this["SelfDescriptor.SerialNumberHigh"].Value.ToString() +
                    "-" + (((Int32)this["SelfDescriptor.SerialNumberMid"].Value << 16) + this["SelfDescriptor.SerialNumberLow"].Value).ToString();
            }
        }

        /// <summary>
        /// Serial, parameter set, firmware and hardware versions in one line. For example:
        /// "12-65541 [ V11 FW:3 HW:2]".
        /// </summary>
        public string DeviceInfoText
        {
            get
            {
                return SerialText + " [ V" + this["SelfDescriptor.ParameterSetID"].Value.ToString() + " FW:" +
                    this["SelfDescriptor.FirmwareVersion"].Value.ToString() + " HW:" + this["SelfDescriptor.HardwareVersion"].Value.ToString() + "]";
            }
        }

        /// <summary>
        /// The prefix is LTC- whatever WhoAmI is, and there is no time part. The same serial
        /// therefore always yields the same name, for example LTC-12-65541.ltc.
        /// </summary>
        public string BackupFilename
        {
            get
            {
                return "LTC-" + SerialText + ".ltc";
            }
        }

        /// <summary>
        /// Adds the WhoAmI name and a local yyyyMMdd_HHmmss stamp. An LMC device gives a name that
        /// starts with LTC-LMC- followed by the serial and the stamp, so each call differs at least
        /// per second.
        /// </summary>
        public string Backup2Filename
        {
            get
            {
                return "LTC-" + WhoAmI.ToString() + "-" + SerialText + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".ltc";
            }
        }

        /// <summary>
        /// Number of Wi-Fi character registers used by SSID and PSK. With parameter set 8 it is 16,
        /// with 11 it is 32. With no map it is 0, so both loops do nothing, the getters return an
        /// empty string, and the setters write nothing.
        /// </summary>
        public ushort WifiTextLenght
        {
            get
            {
                if (ParameterSetID == 0) return 0;
                else
                return ParameterSetID>= 10 ? (ushort)32 : (ushort)16;
            }
        }


        /// <summary>
        /// Taken from the map object rather than from a register, and 0 when no map is open.
        /// </summary>
        public ushort ParameterSetID
        {
            get
            {
                if (this.LTCDevice == null)
                    return 0;
                else
                    return (ushort)this.LTCDevice.ParameterSetID;
            }
        }

        /// <summary>
        /// The getter reads the SelfDescriptor register, but the setter writes the map's
        /// FirmwareVersion property instead. r_RegisterChanged also copies register changes into
        /// that same property. The setter throws when no map is open.
        /// </summary>
        [XmlIgnore]
        public ushort FirmwareVersion
        {
            get
            {
                if (this.LTCDevice == null)
                    return 0;
                else
                    return this["SelfDescriptor.FirmwareVersion"].Value;
            }
            set
            {
                this.LTCDevice.FirmwareVersion = value;
            }
        }

        /// <summary>
        /// A zero ProductionData1 means no SaveSettings timestamp has been stored, reported as
        /// DateTime.MinValue. Otherwise the day count is turned back into a date at midnight.
        /// </summary>
        public DateTime LastSaved
        {
            get
            {
                if (this["SelfDescriptor.ProductionData1"].Value == 0) return DateTime.MinValue;
                else return GetDateFromTimeStamp(this["SelfDescriptor.ProductionData1"].Value);
            }
        }
        /// <summary>
        /// The MaxMotorCount is used to store the amount of motors supported by this device (LTC=1; LMC=4)
        /// </summary>
        public ushort MaxMotorCount
        {
            get
            {
                return this["SelfDescriptor.MaxMotorCount"].Value;
            }
        }

        /// <summary>
        /// The firmware build is used to determine the exact version of the firmware. The build increments each time a version
        /// is released on the firmware server. It can be that the version number is not altered, but the build number is.
        /// </summary>
        public ushort FirmwareBuild
        {
            get
            {
                return this["SelfDescriptor.BuildIndex"].Value;
            }
        }

        /// <summary>
        /// Used by the wifiscan. The name is made up from LTC# with the serialnumber behind it.
        /// </summary>
        public string DefaultBLEName
        {
            get
            {
                return "LTC#" + SerialText;
            }
        }

        /// <summary>
        /// 16 hex values characters, SSID for wifi
        /// </summary>
        public string SSID
        {
            get  {
                // Each register normally holds one byte. A value above 0xFF is read as two bytes,
                // high byte first; the buffer has one byte more than the registers for the second
                // byte of the last one. It is UTF-8 decoded and padding zeros are trimmed from
                // both ends.
                byte[] ssidchars = new byte[33];
                ushort character = 0;
                for (int i = 0; i < WifiTextLenght; i++)
                {
                    character = this["WifiSettings.SSIDChar" + i.ToString()].Value;
                    if (character > 0xFF)
                    {
                        ssidchars[i] = (byte)(character >> 8);
                        ssidchars[i + 1] = (byte)(character & 0xFF);
                    }
                    else
                    {
                        ssidchars[i] = (byte)character;
                    }
                }
                return Encoding.UTF8.GetString(ssidchars).Trim('\0');
            }
            // Writes one UTF-8 byte per register, so a multi-byte character takes several
            // consecutive registers. Bytes beyond WifiTextLenght are dropped, which can split a
            // character, and unused registers are zeroed. For example, "ab" with 16 registers
            // gives 97, 98 and then fourteen zeros. A null value makes GetBytes throw.
            set
            {
                var data = Encoding.UTF8.GetBytes(value);
                for (int i = 0; i < WifiTextLenght; i++)
                {
                    if (i < data.Length)
                        this["WifiSettings.SSIDChar" + i.ToString()].Value = (ushort)data[i];
                    else
                        this["WifiSettings.SSIDChar" + i.ToString()].Value = 0;
                }
            }
        }
        /// <summary>
        /// 16 hex string character, PSK for wifi
        /// </summary>
        public string PSK
        {
            // Same byte layout and decoding as SSID, over the PSKChar registers and with the same
            // buffer of one extra byte.
            get
            {
                byte[] pskChars = new byte[33];
                ushort character = 0;
                for (int i = 0; i < WifiTextLenght; i++)
                {
                    character = this["WifiSettings.PSKChar" + i.ToString()].Value;
                    if (character > 0xFF)
                    {
                        pskChars[i] = (byte)(character >> 8);
                        pskChars[i + 1] = (byte)(character & 0xFF);
                    }
                    else
                    {
                        pskChars[i] = (byte)character;
                    }
                }
                return Encoding.UTF8.GetString(pskChars).Trim('\0');
            }
            // Same encoding as the SSID setter: one UTF-8 byte per register, cut off at
            // WifiTextLenght, with unused registers zeroed.
            set
            {
                var data = Encoding.UTF8.GetBytes(value);
                for (int i = 0; i < WifiTextLenght; i++)
                {
                    if (i < data.Length)
                        this["WifiSettings.PSKChar" + i.ToString()].Value = (ushort)data[i];
                    else
                        this["WifiSettings.PSKChar" + i.ToString()].Value = 0;
                }
            }
        }

        public string ControllerName
        {
            get
            {
                // Unlike SSID and PSK, the controller name always uses 16 registers, whatever the
                // parameter set; the buffer has room for two bytes in the last one.
                var controllerChars = new byte[17];

                ushort character = 0;
                for (int i = 0; i < 16; i++)
                {
                    character = this["ControllerName.NameChar" + i.ToString()].Value;
                    if (character > 0xFF)
                    {
                        controllerChars[i] = (byte)(character >> 8);
                        controllerChars[i + 1] = (byte)(character & 0xFF);
                    }
                    else
                    {
                        controllerChars[i] = (byte)character;
                    }
                }
                return Encoding.UTF8.GetString(controllerChars).Trim('\0');
            }
            // Writes at most 16 UTF-8 bytes, one per register, whatever the parameter set, and
            // zeroes the rest. A 20-byte name keeps only its first 16 bytes.
            set
            {
                var data = Encoding.UTF8.GetBytes(value);
                for (int i = 0; i < 16; i++)
                {
                    if (i < data.Length)
                        this["ControllerName.NameChar" + i.ToString()].Value = (ushort)data[i];
                    else
                        this["ControllerName.NameChar" + i.ToString()].Value = 0;
                }
            }
        }

        /// <summary>
        /// A non-null assignment hands the current map to the handler's AddDevice, and does so
        /// again on every such assignment. Assigning null only clears the reference; no removal
        /// call is made.
        /// </summary>
        [XmlIgnore]
        public CommunicationHandler Channel
        {
            get { return _Channel; }
            set
            {
                _Channel = value;
                if (value != null)
                    _Channel.AddDevice(this.LTCDevice);
            }
        }

        private CommunicationHandler _Channel;
        
        #region Interface settings
        private byte[] _SSIDChars = new byte[32];
        private byte[] _PSKChars = new byte[32];
        #endregion
        #region Helper Functions

        /// <summary>
        /// Raised by CustomTrigger with the integer it is given.
        /// </summary>
        public event CustomTriggerEventDelegate CustomTriggerEvent;

        /// <summary>
        /// Inverse of TimeStamp, without the time of day. A stamp of 10 gives the epoch date plus
        /// ten days.
        /// </summary>
        public static DateTime GetDateFromTimeStamp(ushort timestamp)
        {
            // format is days since 01-01-2022
            return new DateTime(2022, 1, 1).AddDays(timestamp);

        }


        /// <summary>
        /// Converts a register to a friendly text string
        /// </summary>
        /// <param name="register"></param>
        /// <returns></returns>
        public static string GetNiceValue(LTCDevice.Register register)
        {
            // The full register name picks a decoder first. Names with no case fall through to the
            // NumberFormat switch at the end. Parsing the decimal text of Value just gives Value
            // back, so each enum cast works on the raw register number.
            switch (register.FullName)
            {
                case "MoveStatus.M1.ChannelState":
                case "MoveStatus.M2.ChannelState":
                case "MoveStatus.M3.ChannelState":
                case "MoveStatus.M4.ChannelState":
                    var channelState = (LogicStates)UInt16.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(channelState) + " [" + register.Value.ToString() + "]";

                case "MoveStatus.M1.ChannelMode":
                case "MoveStatus.M2.ChannelMode":
                case "MoveStatus.M3.ChannelMode":
                case "MoveStatus.M4.ChannelMode":
                    var mode = (LMCSystemModes)UInt16.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(mode) + " [" + register.Value.ToString() + "]";

                case "ErrorNotebook.Error0":
                case "ErrorNotebook.Error1":
                case "ErrorNotebook.Error2":
                case "ErrorNotebook.Error3":
                case "ErrorNotebook.Error4":
                case "ErrorNotebook.Error5":
                case "ErrorNotebook.Error6":
                case "ErrorNotebook.Error7":
                case "ErrorNotebook.Error8":
                case "ErrorNotebook.Error9":
                case "ErrorNotebook.Error10":
                case "ErrorNotebook.Error11":
                case "ErrorNotebook.Error12":
                case "ErrorNotebook.Error13":
                case "ErrorNotebook.Error14":
                case "ErrorNotebook.Error15":
                case "MoveStatus.M1.LastError":
                case "MoveStatus.M2.LastError":
                case "MoveStatus.M3.LastError":
                case "MoveStatus.M4.LastError":
                case "SystemStatus.ErrorType":
                case "SystemStatus.GroupError":
                case "GUISupport.LastError":



                    // For LTC, LMC and LTCD the high byte is the motor and the low byte the error
                    // code. For example, 0x020F gives motor 2 and value 15, shown as the
                    // description of ErrorTypes.MotorBlockedError behind "Motor 2: " and followed
                    // by " [15]".
                    byte motor = 0;
                    byte value = 0;
                    ErrorTypes error;
                    switch (register.WhoHasMe)
                    {
                        case WhoAmIs.LTC:
                        case WhoAmIs.LMC:
                        case WhoAmIs.LTCD:
                            // n errno
                            // n = motor of lmc or ltc
                            // errno = enum ErrorTypes
                            motor = (byte)(register.Value >> 8);
                            value = (byte)(register.Value & 0xFF);
                            error = (ErrorTypes)value;
                            // Only a fully zero value is shown as the bare NoError description.
                            // Motor 0xFF with code 0 still gets the " [0]" suffix.
                            if (motor == 0 && error == ErrorTypes.NoError) return EnumDescriptionTypeConverter.GetEnumDescription(error);
                            switch (register.FullName)
                            {
                                // The per-motor LastError registers already carry the motor in
                                // their name, so no motor prefix is added.
                                case "MoveStatus.M1.LastError":
                                case "MoveStatus.M2.LastError":
                                case "MoveStatus.M3.LastError":
                                case "MoveStatus.M4.LastError":
                                    return EnumDescriptionTypeConverter.GetEnumDescription(error) + " [" + value.ToString() + "]";
                                default:

                                    // A motor byte of 0 or 0xFF gets no "Motor n: " prefix. Any
                                    // other motor byte is printed in decimal.
                                    return ((motor == 0xFF || motor == 0) ? "" : "Motor " + motor.ToString() + ": ") + EnumDescriptionTypeConverter.GetEnumDescription(error) + " [" + value.ToString() + "]";

                            }

                        // Hub error registers hold the code in the whole value, with no motor
                        // byte.
                        case WhoAmIs.Hub:
                            // errno
                            // errno = enum ErrorTypes
                            error = (ErrorTypes)ushort.Parse(register.Value.ToString());
                            return EnumDescriptionTypeConverter.GetEnumDescription(error) + " [" + register.Value.ToString() + "]";
                        // For other WhoHasMe types, both switches are left and the value is
                        // formatted by NumberFormat below.
                        default:
                            break;
                    }
                    break;

                case "PeripheriaInfoTable.Port0Device":
                case "PeripheriaInfoTable.Port1Device":
                case "PeripheriaInfoTable.Port2Device":
                case "PeripheriaInfoTable.Port3Device":
                case "PeripheriaInfoTable.Port4Device":
                case "PeripheriaInfoTable.Port5Device":
                    var device = (HubEndpointTypes)ushort.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(device) + " [" + register.Value.ToString() + "]";
                case "SelfDescriptor.WhoAmI":
                    return EnumDescriptionTypeConverter.GetEnumDescription((WhoAmIs)ushort.Parse(register.Value.ToString())) + " [" + register.Value.ToString() + "]"; ;

                case "PeripheriaInfoTable.Port0Scan":
                case "PeripheriaInfoTable.Port1Scan":
                case "PeripheriaInfoTable.Port2Scan":
                case "PeripheriaInfoTable.Port3Scan":
                case "PeripheriaInfoTable.Port4Scan":
                case "PeripheriaInfoTable.Port5Scan":
                    var endpoint = (EndpointStates)ushort.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(endpoint) + " [" + register.Value.ToString() + "]";

                case "SystemStatus.GroupState":
                    var state = (GroupStates)ushort.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(state) + " [" + register.Value.ToString() + "]";

                case "HardwareStatus.SafetyInput":
                    var safetyinput = (SafetyInputLevels)ushort.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(safetyinput) + " [" + register.Value.ToString() + "]";


                case "SystemStatus.ReferenceModeState":
                    var referencemodestate = (REFERENCE_MODE_STATE)ushort.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(referencemodestate) + " [" + register.Value.ToString() + "]";

                case "SystemStatus.ReferenceModeStep":
                    var refererncemodestep = (REFERENCE_MODE_STEP)ushort.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(refererncemodestep) + " [" + register.Value.ToString() + "]";

                case "SystemStatus.Port0RunConfigSync":
                case "SystemStatus.Port1RunConfigSync":
                case "SystemStatus.Port2RunConfigSync":
                case "SystemStatus.Port3RunConfigSync":
                case "SystemStatus.Port4RunConfigSync":
                case "SystemStatus.Port5RunConfigSync":
                    var datasync = (DATA_SYNC_TYPE)ushort.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(datasync) + " [" + register.Value.ToString() + "]";

                case "PeripherialStatus.WifiMAC0":
                case "PeripherialStatus.WifiMAC1":
                case "PeripherialStatus.WifiMAC2":
                case "PeripherialStatus.WifiMAC3":
                case "PeripherialStatus.WifiMAC4":
                case "PeripherialStatus.WifiMAC5":
                    // Lowercase hex with at least two digits, so 10 gives "0x0a". A value above
                    // 0xFF prints more digits.
                    return "0x" + register.Value.ToString("x2");

                case "MoveStatus.M1.ReferenceModeState":
                case "MoveStatus.M2.ReferenceModeState":
                case "MoveStatus.M3.ReferenceModeState":
                case "MoveStatus.M4.ReferenceModeState":
                    var lmcrefstate = (LMCReferenceModeStates)ushort.Parse(register.Value.ToString());
                    return EnumDescriptionTypeConverter.GetEnumDescription(lmcrefstate) + " [" + register.Value.ToString() + "]";
            }

            // Signed reinterprets the 16 bits as two's complement, so 65535 gives "-1" and 32768
            // gives "-32768". Unsigned and any other format print the raw number.
            switch (register.NumberFormat)
            {
                case NumberFormats.Unsigned:
                    return register.Value.ToString();
                case NumberFormats.Signed:
                    return ((short)register.Value).ToString();
            }
            return register.Value.ToString();

        }

        #endregion

        #region functions

        public static long ToInt(string addr)
        {
            // careful with < 16.16.16.16 no problem
            return (long)(uint)IPAddress.NetworkToHostOrder((int)BitConverter.ToUInt32(IPAddress.Parse(addr).GetAddressBytes().ToArray(), 0));
        }

        public static string ToAddr(long address)
        {
            return new IPAddress((long)(uint)IPAddress.HostToNetworkOrder((int)address)).ToString();
        }

        /// <summary>
        /// Fills in the motor number for each .Mx. key and writes through SetGroupRegister. Motor 2
        /// turns NormalModeSettings.Mx.Speed.Kp into NormalModeSettings.M2.Speed.Kp. Because
        /// SetGroupRegister looks up that number minus one as a group ID, the value can fan out to
        /// several motors.
        /// </summary>
        public static void ApplyPredefinedSettings(Device device, PredefinedSettings settings, ushort motornumber)
        {
            foreach (var pair in settings.Values)
            {
                var key = pair.Key.Replace(".Mx.", ".M" + motornumber.ToString() + ".");
                device.SetGroupRegister(key, pair.Value);
            }
        }

        /// <summary>
        /// Five presets with rising gains and Range. In each, StopCurrentThreshold is nine tenths
        /// of Range: 1500 gives 1350 and 6000 gives 5400. The caller picks a preset by index. The
        /// list is static and mutable, so changes affect every device.
        /// </summary>
        public static List<PredefinedSettings> PredefinedReferenceModeSettings = new List<PredefinedSettings>()
        {
            new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"ReferenceModeSettings.Mx.Speed.Kp",300},{"ReferenceModeSettings.Mx.Speed.Ki",1},{"ReferenceModeSettings.Mx.Speed.Kd",100},
                {"ReferenceModeSettings.Mx.Speed.PreScaler",0x0002},{"ReferenceModeSettings.Mx.Speed.Range",1500},{"ReferenceModeSettings.Mx.StopCurrentThreshold",1350} }},
            new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"ReferenceModeSettings.Mx.Speed.Kp",1000},{"ReferenceModeSettings.Mx.Speed.Ki",1},{"ReferenceModeSettings.Mx.Speed.Kd",500},
                {"ReferenceModeSettings.Mx.Speed.PreScaler",0x0001},{"ReferenceModeSettings.Mx.Speed.Range",2500},{"ReferenceModeSettings.Mx.StopCurrentThreshold",2250} }},
            new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"ReferenceModeSettings.Mx.Speed.Kp",1500},{"ReferenceModeSettings.Mx.Speed.Ki",2},{"ReferenceModeSettings.Mx.Speed.Kd",800},
                {"ReferenceModeSettings.Mx.Speed.PreScaler",0x0001},{"ReferenceModeSettings.Mx.Speed.Range",3500},{"ReferenceModeSettings.Mx.StopCurrentThreshold",3150} }},
            new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"ReferenceModeSettings.Mx.Speed.Kp",2500},{"ReferenceModeSettings.Mx.Speed.Ki",2},{"ReferenceModeSettings.Mx.Speed.Kd",1000},
                {"ReferenceModeSettings.Mx.Speed.PreScaler",0x0001},{"ReferenceModeSettings.Mx.Speed.Range",4500},{"ReferenceModeSettings.Mx.StopCurrentThreshold",4050} }},
            new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"ReferenceModeSettings.Mx.Speed.Kp",3500},{"ReferenceModeSettings.Mx.Speed.Ki",2},{"ReferenceModeSettings.Mx.Speed.Kd",1000},
                {"ReferenceModeSettings.Mx.Speed.PreScaler",0x0001},{"ReferenceModeSettings.Mx.Speed.Range",6000},{"ReferenceModeSettings.Mx.StopCurrentThreshold",5400} }}
        };

        /// <summary>
        /// Five presets of twelve keys. StopCurrentThreshold is eleven ninths of Range in each, so
        /// 1350 gives 1650 and 8100 gives 9900. The six MotorDrive current entries are the same in
        /// all five presets.
        /// </summary>
        public static List<PredefinedSettings> PredefinedNormalModeSettings = new List<PredefinedSettings>()
        {
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",300},{"NormalModeSettings.Mx.Speed.Ki",1},{"NormalModeSettings.Mx.Speed.Kd",100},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0002},{"NormalModeSettings.Mx.Speed.Range",1350},{"NormalModeSettings.Mx.StopCurrentThreshold",1650},{"TestSettings.Mx.Current",500},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }},
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",1000},{"NormalModeSettings.Mx.Speed.Ki",1},{"NormalModeSettings.Mx.Speed.Kd",500},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0001},{"NormalModeSettings.Mx.Speed.Range",2250},{"NormalModeSettings.Mx.StopCurrentThreshold",2750},{"TestSettings.Mx.Current",1000},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }},
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",1500},{"NormalModeSettings.Mx.Speed.Ki",1},{"NormalModeSettings.Mx.Speed.Kd",1000},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0001},{"NormalModeSettings.Mx.Speed.Range",3600},{"NormalModeSettings.Mx.StopCurrentThreshold",4400},{"TestSettings.Mx.Current",1500},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }},
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",2500},{"NormalModeSettings.Mx.Speed.Ki",2},{"NormalModeSettings.Mx.Speed.Kd",2500},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0001},{"NormalModeSettings.Mx.Speed.Range",5400},{"NormalModeSettings.Mx.StopCurrentThreshold",6600},{"TestSettings.Mx.Current",3000},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }},
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",3500},{"NormalModeSettings.Mx.Speed.Ki",2},{"NormalModeSettings.Mx.Speed.Kd",2500},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0001},{"NormalModeSettings.Mx.Speed.Range",8100},{"NormalModeSettings.Mx.StopCurrentThreshold",9900},{"TestSettings.Mx.Current",4000},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }}
        };

        /// <summary>
        /// Same keys and values as PredefinedNormalModeSettings except Speed.PreScaler: here 4, 4,
        /// 6, 6 and 6, where the normal-mode presets use 2, 1, 1, 1 and 1.
        /// </summary>
        public static List<PredefinedSettings> PredefinedPIDSettings = new List<PredefinedSettings>()
        {
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",300},{"NormalModeSettings.Mx.Speed.Ki",1},{"NormalModeSettings.Mx.Speed.Kd",100},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0004},{"NormalModeSettings.Mx.Speed.Range",1350},{"NormalModeSettings.Mx.StopCurrentThreshold",1650},{"TestSettings.Mx.Current",500},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }},
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",1000},{"NormalModeSettings.Mx.Speed.Ki",1},{"NormalModeSettings.Mx.Speed.Kd",500},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0004},{"NormalModeSettings.Mx.Speed.Range",2250},{"NormalModeSettings.Mx.StopCurrentThreshold",2750},{"TestSettings.Mx.Current",1000},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }},
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",1500},{"NormalModeSettings.Mx.Speed.Ki",1},{"NormalModeSettings.Mx.Speed.Kd",1000},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0006},{"NormalModeSettings.Mx.Speed.Range",3600},{"NormalModeSettings.Mx.StopCurrentThreshold",4400},{"TestSettings.Mx.Current",1500},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }},
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",2500},{"NormalModeSettings.Mx.Speed.Ki",2},{"NormalModeSettings.Mx.Speed.Kd",2500},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0006},{"NormalModeSettings.Mx.Speed.Range",5400},{"NormalModeSettings.Mx.StopCurrentThreshold",6600},{"TestSettings.Mx.Current",3000},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }},
            new Device.PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"NormalModeSettings.Mx.Speed.Kp",3500},{"NormalModeSettings.Mx.Speed.Ki",2},{"NormalModeSettings.Mx.Speed.Kd",2500},
                {"NormalModeSettings.Mx.Speed.PreScaler",0x0006},{"NormalModeSettings.Mx.Speed.Range",8100},{"NormalModeSettings.Mx.StopCurrentThreshold",9900},{"TestSettings.Mx.Current",4000},
                {"MotorDrive.Mx.Current.Kp",15},{"MotorDrive.Mx.Current.Ki",5},{"MotorDrive.Mx.Current.Kd",15},{"MotorDrive.Mx.Current.PreScaler",10},{"MotorDrive.Mx.Current.Range",745} }}
        };

        /// <summary>
        /// Keyed by the zero-based Motors enum. Event1 rises by 3 per motor (37, 40, 43, 46), and
        /// Event2 is always Event1 plus 30. Both current values are the same for every motor.
        /// </summary>
        public static Dictionary<Motors, PredefinedSettings> DefaultBreakLooseSettings = new Dictionary<Motors, PredefinedSettings>()
        {
            {Motors.Motor1,  new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"MotorDrive.Mx.BreakLooseEvent1",37},
                {"MotorDrive.Mx.BreakLooseCurrent1",30},{"MotorDrive.Mx.BreakLooseEvent2",67},{"MotorDrive.Mx.BreakLooseCurrent2",80} }}},
            {Motors.Motor2, new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"MotorDrive.Mx.BreakLooseEvent1",40},
                {"MotorDrive.Mx.BreakLooseCurrent1",30},{"MotorDrive.Mx.BreakLooseEvent2",70},{"MotorDrive.Mx.BreakLooseCurrent2",80} }}},
            {Motors.Motor3, new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"MotorDrive.Mx.BreakLooseEvent1",43},
                {"MotorDrive.Mx.BreakLooseCurrent1",30},{"MotorDrive.Mx.BreakLooseEvent2",73},{"MotorDrive.Mx.BreakLooseCurrent2",80} }}},
            {Motors.Motor4, new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"MotorDrive.Mx.BreakLooseEvent1",46},
                {"MotorDrive.Mx.BreakLooseCurrent1",30},{"MotorDrive.Mx.BreakLooseEvent2",76},{"MotorDrive.Mx.BreakLooseCurrent2",80} }}}
        };
        /// <summary>
        /// The same four values for every motor, unlike DefaultBreakLooseSettings.
        /// </summary>
        public static Dictionary<Motors, PredefinedSettings> SensorlessBreakLooseSettings = new Dictionary<Motors, PredefinedSettings>()
        {
            {Motors.Motor1,  new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"MotorDrive.Mx.BreakLooseEvent1",100},
                {"MotorDrive.Mx.BreakLooseCurrent1",200},{"MotorDrive.Mx.BreakLooseEvent2",200},{"MotorDrive.Mx.BreakLooseCurrent2",400} }}},
            {Motors.Motor2, new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"MotorDrive.Mx.BreakLooseEvent1",100},
                {"MotorDrive.Mx.BreakLooseCurrent1",200},{"MotorDrive.Mx.BreakLooseEvent2",200},{"MotorDrive.Mx.BreakLooseCurrent2",400} }}},
            {Motors.Motor3, new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"MotorDrive.Mx.BreakLooseEvent1",100},
                {"MotorDrive.Mx.BreakLooseCurrent1",200},{"MotorDrive.Mx.BreakLooseEvent2",200},{"MotorDrive.Mx.BreakLooseCurrent2",400} }}},
            {Motors.Motor4, new PredefinedSettings(){ Values = new Dictionary<string, ushort>() { {"MotorDrive.Mx.BreakLooseEvent1",100},
                {"MotorDrive.Mx.BreakLooseCurrent1",200},{"MotorDrive.Mx.BreakLooseEvent2",200},{"MotorDrive.Mx.BreakLooseCurrent2",400} }}}
        };
        

        /// <summary>
        /// Opens writing, stamps ProductionData1 with today's TimeStamp, closes writing, and then
        /// writes the save register by device type. LMC and LMCD get only 0. For LTC and LTCD,
        /// parameter set 7 gets 0 and then NVMActions.Save, set 11 gets Save, and any other set
        /// gets no save write. All remaining types get Save.
        /// </summary>
        public void SaveSettings()
        {
            this["SystemControl.WriteEnabled"].Value = 1;
            this["SelfDescriptor.ProductionData1"].Value = TimeStamp;
            
            this["SystemControl.WriteEnabled"].Value = 0;
            switch (WhoAmI)
            {
                case WhoAmIs.LMC:
                case WhoAmIs.LMCD:
                    this["SystemControl.Save"].Value = 0;
                    
                    break;
                case WhoAmIs.LTC:
                case WhoAmIs.LTCD:
                    switch (ParameterSetID)
                    {
                        case 7:
                            this["SystemControl.Save"].Value = 0;
                            this["SystemControl.Save"].Value = (ushort)NVMActions.Save;
                            break;
                        case 11:
                            this["SystemControl.Save"].Value = (ushort)NVMActions.Save;
                            break;
                    }
                    break;
                default:
                    this["SystemControl.Save"].Value = (ushort)NVMActions.Save;
                    break;
            }
            
        }

        public void SetIPAddresses(long address, long netmask, long gateway)
        {

            this["WifiSettings.AddressHI"].Value = (ushort)(address >> 16);
            this["WifiSettings.AddressLO"].Value = (ushort)(address & 0xFFFF);
            this["WifiSettings.NetmaskHI"].Value = (ushort)(netmask >> 16);
            this["WifiSettings.NetmaskLO"].Value = (ushort)(netmask & 0xFFFF);
            this["WifiSettings.GatewayHI"].Value = (ushort)(gateway >> 16);
            this["WifiSettings.GatewayLO"].Value = (ushort)(gateway & 0xFFFF);

        }

        /// <summary>
        /// Get motor groups from the motor settings (GroupID)
        /// </summary>
        public void UpdateGroups()
        {
            // Rebuilds groups 0 to 3 from each motor's GroupID. Motor 1 is always checked. Motors
            // 2 to 4 are checked only when MotorControlLoopCount reaches their number. A GroupID
            // outside 0 to 3 leaves the motor in no group. For example, loop count 2 with M1 in
            // group 0, M2 in group 1 and M3 in group 0 gives {0:[0], 1:[1], 2:[], 3:[]}.
            GroupItems.Clear();
            GroupItems.Add(0, new List<int>());
            GroupItems.Add(1, new List<int>());
            GroupItems.Add(2, new List<int>());
            GroupItems.Add(3, new List<int>());


            if (this["MotorSpecification.M1.GroupID"].Value == 0) GroupItems[0].Add(0);
            if (this["MotorSpecification.M2.GroupID"].Value == 0 && this["GenericSettings.MotorControlLoopCount"].Value >= 2) GroupItems[0].Add(1);
            if (this["MotorSpecification.M3.GroupID"].Value == 0 && this["GenericSettings.MotorControlLoopCount"].Value >= 3) GroupItems[0].Add(2);
            if (this["MotorSpecification.M4.GroupID"].Value == 0 && this["GenericSettings.MotorControlLoopCount"].Value >= 4) GroupItems[0].Add(3);

            if (this["MotorSpecification.M1.GroupID"].Value == 1) GroupItems[1].Add(0);
            if (this["MotorSpecification.M2.GroupID"].Value == 1 && this["GenericSettings.MotorControlLoopCount"].Value >= 2) GroupItems[1].Add(1);
            if (this["MotorSpecification.M3.GroupID"].Value == 1 && this["GenericSettings.MotorControlLoopCount"].Value >= 3) GroupItems[1].Add(2);
            if (this["MotorSpecification.M4.GroupID"].Value == 1 && this["GenericSettings.MotorControlLoopCount"].Value >= 4) GroupItems[1].Add(3);

            if (this["MotorSpecification.M1.GroupID"].Value == 2) GroupItems[2].Add(0);
            if (this["MotorSpecification.M2.GroupID"].Value == 2 && this["GenericSettings.MotorControlLoopCount"].Value >= 2) GroupItems[2].Add(1);
            if (this["MotorSpecification.M3.GroupID"].Value == 2 && this["GenericSettings.MotorControlLoopCount"].Value >= 3) GroupItems[2].Add(2);
            if (this["MotorSpecification.M4.GroupID"].Value == 2 && this["GenericSettings.MotorControlLoopCount"].Value >= 4) GroupItems[2].Add(3);

            if (this["MotorSpecification.M1.GroupID"].Value == 3) GroupItems[3].Add(0);
            if (this["MotorSpecification.M2.GroupID"].Value == 3 && this["GenericSettings.MotorControlLoopCount"].Value >= 2) GroupItems[3].Add(1);
            if (this["MotorSpecification.M3.GroupID"].Value == 3 && this["GenericSettings.MotorControlLoopCount"].Value >= 3) GroupItems[3].Add(2);
            if (this["MotorSpecification.M4.GroupID"].Value == 3 && this["GenericSettings.MotorControlLoopCount"].Value >= 4) GroupItems[3].Add(3);


        }

        /// <summary>
        /// Builds the groups on first use. Since UpdateGroups always creates four keys, GroupItems
        /// holds four entries afterwards.
        /// </summary>
        public void SetGroupRegister(string key, ushort value)
        {

                if (GroupItems.Count == 0)
                    UpdateGroups();

                if (GroupItems.Count == 0)
                {
                    this[key].Value = value;
                }
                else
                {
                    // For a key whose second part is Mn, n minus one is looked up as a group ID,
                    // and the value is written to every motor in that group. With group 0 = [0,
                    // 2], NormalModeSettings.M1.Speed.Kp writes the M1 and M3 registers. An empty
                    // group writes nothing, yet the method still returns here.
                    if (key.Contains(".M1.") || key.Contains(".M2.") || key.Contains(".M3.") || key.Contains(".M4."))
                    {
                        var splite = key.Split('.');
                        if (splite[1].StartsWith("M"))
                        {
                            int channel = int.Parse(splite[1].Replace("M", "")) - 1;

                            foreach (var pair in GroupItems)
                            {
                                if (pair.Key == channel)
                                {
                                    foreach (var item in pair.Value)
                                    {
                                        // string.Replace swaps every occurrence of the Mn text in
                                        // the key, not only in the second part.
                                        var itemkey = key.Replace(splite[1], "M" + (item + 1).ToString());
                                        this[itemkey].Value = value;
                                    }
                                }
                            }
                            return;
                        }

                    }
                    // ok for single task
                    this[key].Value = value;


                }
        }

        /// <summary>
        /// Reads a group-wide key from the first motor in the group. The key is rebuilt as
        /// table.Mn.field, the field being every part after the second. If the groups are not
        /// built, or the group is empty, it reads the key as given. Unlike SetGroupRegister, it
        /// does not build the groups itself.
        /// </summary>
        public ushort GetGroupRegister(string key)
        {
            // Example: NormalModeSettings.M2.Speed.Kp with group 1 = [3] reads
            // NormalModeSettings.M4.Speed.Kp.
            if (key.Contains(".M1.") || key.Contains(".M2.") || key.Contains(".M3.") || key.Contains(".M4."))
            {
                var splite = key.Split('.');

                if (splite[1].StartsWith("M"))
                {
                    int channel = int.Parse(splite[1].Replace("M", "")) - 1;

                    foreach (var pair in GroupItems)
                    {
                        if (pair.Key == channel && pair.Value.Count > 0)
                        {
                            // Joins every part from index 2 onward, so fields that themselves
                            // contain dots, such as Speed.Kp, are kept whole.
                            var getkey = splite[0] + ".M" + (pair.Value[0] + 1).ToString() + "." + string.Join(".", splite, 2, splite.Length - 2);
                            return this[getkey].Value;
                        }
                    }

                }

            }
            return this[key].Value;
        }

        /// <summary>
        /// Runs a textbased script and enter the values into the device
        /// </summary>
        /// <param name="script"></param>
        public void RunScript(string script)
        {
            // Runs one command per line. Surrounding whitespace, including a trailing carriage
            // return, and trailing semicolons are removed. Lines starting with --, # or ; are
            // skipped. SLEEP=ms blocks the calling thread for that many milliseconds. Name=value
            // writes the register and records it. A line with no '=' or with more than one '='
            // writes nothing.
            ushort sleeptime = 0;
            ushort value = 0;
            var rScript = script.Split('\n');

            LastScriptRegisters = new List<LTCDevice.Register>();

            foreach (var scriptaction in rScript)
            {
                var action = scriptaction.Trim().TrimEnd(';');
                if (action.Length == 0)
                {
                    continue;
                }
                var split = action.Split('=');
                // A failed parse leaves 0, so "X=abc" and "X=70000" both write 0. For example,
                // "SLEEP=500;" pauses for half a second.
                ushort.TryParse(split.Length > 1 ? split[1] : "", out value);
                sleeptime = value;

                if (split[0].StartsWith("--") || split[0].StartsWith("#") || split[0].StartsWith(";"))
                {
                    continue;
                }

                if (split[0] == "SLEEP")
                {
                    Thread.Sleep(sleeptime);
                }
                else
                {
                    if (split.Length == 2)
                    {
                        // An unknown name resolves to a new Register that is not in the map. The
                        // write has no effect on the map, yet that object is still added to
                        // LastScriptRegisters.
                        this[split[0]].Value = value;
                        LastScriptRegisters.Add(this[split[0]]);
                    }
                }
            }
        }

        /// <summary>
        /// Parses a script the same way as RunScript but only reads. For each Name=value line, it
        /// emits "Name=current value" and a newline, ignoring the scripted value. SLEEP lines are
        /// skipped without waiting. LastScriptRegisters is cleared and left empty.
        /// </summary>
        public string GetScriptValues(string script)
        {
            ushort sleeptime = 0;
            ushort value = 0;
            var rScript = script.Split('\n');

            LastScriptRegisters = new List<LTCDevice.Register>();
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var scriptaction in rScript)
            {
                var action = scriptaction.Trim().TrimEnd(';');
                if (action.Length == 0)
                {
                    continue;
                }
                var split = action.Split('=');
                ushort.TryParse(split.Length > 1 ? split[1] : "", out value);
                sleeptime = value;

                if (split[0].StartsWith("--") || split[0].StartsWith("#") || split[0].StartsWith(";"))
                {
                    continue;
                }

                if (split[0] == "SLEEP")
                {
                  
                }
                else
                {
                    if (split.Length == 2)
                    {
                        stringBuilder.Append(split[0] + "=");
                        stringBuilder.AppendLine(this[split[0]].Value.ToString());
                    }
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Passes the fixed addresses 65000 (with count 24) and 65008, together with values, to the
        /// channel's ReadWriteMultipleRegisters in a single call. Channel must be set first.
        /// </summary>
        public void PollSyncTable(ushort[] values)
        {
            _Channel.ReadWriteMultipleRegisters(_LTCDevice.SlaveID, 65000, 24, 65008, values);
        }

        /// <summary>
        /// The numbers written to Keyboard.PressEvent by KeyPress.
        /// </summary>
        public enum Buttons
        {
            Stop = 0,
            Favorite1=1,
            Favorite2 = 2,
            Favorite3 = 3,
            Favorite4 = 4,
            Up = 5,
            Down = 6
        }

        public void KeyPress(Device.Buttons button)
        {
            // Up, for example, writes 5.
            this["Keyboard.PressEvent"].Value = (ushort)(int)button;
        }

        #endregion

        #region manage connection

        /// <summary>
        /// Subscribes every register's change event and the map's parsed-message event. Must run
        /// after a map is open.
        /// </summary>
        public void AttachEvents()
        {
            _LTCDevice.Registers.ForEach(r =>
            {
                r.RegisterChanged += r_RegisterChanged;
            });
            _LTCDevice.MessageParsedEvent += _ModBusDevice_MessageParsedEvent;
        }

        /// <summary>
        /// Stamps each register with WhoAmI, which GetNiceValue uses to pick the error layout.
        /// HelpText is copied only when exactly one description lists the register's AccessString;
        /// none or several leave it as it was. Every register scans the whole description list.
        /// </summary>
        public void PullUp()
        {

            _LTCDevice.Registers.ForEach(r =>
            {
              
                r.WhoHasMe = WhoAmI;
                var descriptions = _LTCDevice.Descriptions.Where(h => h.KeyList.Contains(r.AccessString)).ToList();
                if (descriptions.Count == 1)
                    r.HelpText = descriptions[0].HelpText;
            });  
      
        }

        /// <summary>
        /// Resolves each item in the map's config and data collections to Register objects, by full
        /// names when it has keys and by addresses otherwise. An item with no match gets null. Any
        /// exception stops the rest silently, and items already resolved keep their lists.
        /// InitDevice does not call it.
        /// </summary>
        public void FillUpCollections()
        {
            try
            {
                _LTCDevice.ConfigCollection.ForEach(cc =>
                {
                    cc.Items.ForEach(it =>
                    {
                        if (it.HasKeys)
                        {
                            it.Registers = GetRegistersByKey(it.RegisterKeys);
                        }
                        else
                        {
                            it.Registers = GetRegistersByAddress(it.RegisterNumbers);
                        }
                    });
                });

                _LTCDevice.DataCollection.ForEach(cc =>
                {
                    cc.Items.ForEach(it =>
                    {
                        if (it.HasKeys)
                        {
                            it.Registers = GetRegistersByKey(it.RegisterKeys);
                        }
                        else
                        {
                            it.Registers = GetRegistersByAddress(it.RegisterNumbers);
                        }
                    });
                });

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Returns all registers which are user changeable (write enabled).
        /// </summary>
        /// <returns></returns>
        public List<LTCDevice.Register> GetWritableRegisters()
        {
            // Returns null, not an empty list, when every register is read-only.
            if (_LTCDevice.Registers.Count(r => !r.Readonly) != 0) return _LTCDevice.Registers.Where(r => !r.Readonly).ToList(); else return null;
        }

        /// <summary>
        /// A name with a dot is a prefix match on AccessString, so any access string that begins
        /// with that text is included. A name without a dot must equal Table exactly. Returns null
        /// when nothing matches.
        /// </summary>
        public List<LTCDevice.Register> GetRegisters(string tablename)
        {
            
            if (tablename.Contains(".")) {
                if (_LTCDevice.Registers.Count(r => r.AccessString.StartsWith(tablename)) != 0) return _LTCDevice.Registers.Where(r => r.AccessString.StartsWith(tablename)).ToList();
            }
            else
            {
                if (_LTCDevice.Registers.Count(r => r.Table == tablename) != 0) return _LTCDevice.Registers.Where(r => r.Table == tablename).ToList();
            }
            return null;
        }


        /// <summary>
        /// The result follows the map's register order, not the order of the input list. Duplicates
        /// in the input add nothing. Returns null when no address matches.
        /// </summary>
        public List<LTCDevice.Register> GetRegistersByAddress(System.Collections.Generic.List<ushort> registers)
        {
            if (_LTCDevice.Registers.Count(r => registers.Contains(r.Address)) != 0) return _LTCDevice.Registers.Where(r => registers.Contains(r.Address)).ToList();
            else return null;
        }

        /// <summary>
        /// Matches on FullName only, not AltName. Order follows the map, and the result is null
        /// when nothing matches.
        /// </summary>
        public List<LTCDevice.Register> GetRegistersByKey(System.Collections.Generic.List<string> registers)
        {
            if (_LTCDevice.Registers.Count(r => registers.Contains(r.FullName)) != 0) return _LTCDevice.Registers.Where(r => registers.Contains(r.FullName)).ToList();
            else return null;
        }

        /// <summary>
        /// Calls ClearQueue on the handler's own Channel. Does nothing when no handler is set.
        /// </summary>
        public void ClearQueue()
        {
            if (this.Channel != null) this.Channel.Channel.ClearQueue();
        }

        #endregion



        /// <summary>
        /// Converts a millimetre position to raw units by subtracting HeightOffset and scaling by
        /// PathRaw / PathLength. With offset 600, PathRaw 5000 and PathLength 500, position 700
        /// gives (100) × 10 = 1000. The division is floating point, so a zero PathLength raises no
        /// exception.
        /// </summary>
        public void SetPositionMM(int position)
        {
            this["SystemControl.SetPosition"].Value=(ushort)((position- this["NormalModeSettings.HeightOffset"].Value) * (1.0 * this["NormalModeSettings.PathRaw"].Value / this["NormalModeSettings.PathLength"].Value));
        }




        /// <summary>
        /// Per-motor form of ApplySpecification. It uses that motor's own PathRaw / PathLength
        /// ratio, reads the motor's MotorSpecification values, and writes its NormalModeSettings,
        /// MotorDrive and ReferenceModeSettings registers, truncating each result.
        /// </summary>
        public void LMCApplySpecification(ushort  motornumber)
        {

            var prefix = "MotorSpecification.M" + motornumber.ToString() + ".";
            var driveprefix = "MotorDrive.M" + motornumber.ToString() + ".";
            var normalprefix = "NormalModeSettings.M" + motornumber.ToString() + ".";
            var referenceprefix = "ReferenceModeSettings.M" + motornumber.ToString() + ".";
            // get the pathraw percent from this

            double totaldistance = (1.0 * this[normalprefix + "PathRaw"].Value / this[normalprefix + "PathLength"].Value);
            // Each millimetre margin is scaled by the ratio and truncated. With PathRaw 5000 and
            // PathLength 500 the ratio is 10, so a top margin of 5 becomes 50.
            this[normalprefix + "MechanicalMarginTop"].Value = (ushort)(totaldistance * this[prefix + "MechanicalMarginTop"].Value);
            this[normalprefix + "MechanicalMarginBottom"].Value = (ushort)(totaldistance * this[prefix + "MechanicalMarginBottom"].Value);
            this[normalprefix + "OverrunTop"].Value = (ushort)(totaldistance * this[prefix + "OverrunTop"].Value);
            this[normalprefix + "OverrunBottom"].Value = (ushort)(totaldistance * this[prefix + "OverrunBottom"].Value);
            this[normalprefix + "CloseTargetDistance"].Value = (ushort)(totaldistance * this[prefix + "CloseTargetDistance"].Value);
            this[normalprefix + "CollisionMovebackDistance"].Value = (ushort)(totaldistance * this[prefix + "CollisionMovebackDistance"].Value);
            this[normalprefix + "InPositionMargin"].Value = (ushort)(totaldistance * this[prefix + "InPositionMargin"].Value);
            this[normalprefix + "PositionOverrunCorrection"].Value = (ushort)(totaldistance * this[prefix + "PositionOverrunCorrection"].Value);
            this[normalprefix + "MechanicalHighLimitPosition"].Value = (ushort)(totaldistance * this[prefix + "MechanicalHighLimitPosition"].Value);
            // The acceleration time is copied unscaled.
            this[driveprefix + "MotorStartMaskTime"].Value = this[prefix + "AccelerationTime"].Value;

            // Speed in raw units is spec × ratio × 80 × SpeedMeasurementPrescaler / 10000,
            // truncated. For example, spec 30, ratio 10 and prescaler 5 give 120000 / 10000 = 12.
            this[normalprefix + "SpeedTarget"].Value = (ushort)((((this[prefix + "SpeedTarget"].Value * totaldistance) * 16) * 5) * this[driveprefix + "SpeedMeasurementPrescaler"].Value / 10000.0);
            // Uses the just-stored, truncated SpeedTarget. For example, 16 × 50 / 100 gives 8. A
            // ramp time of 0 throws DivideByZeroException, which the catch below swallows, as in
            // ApplySpecification, so the remaining registers keep their old values.
            try
            {
                this[normalprefix + "SpeedIncrement"].Value = (ushort)((this[normalprefix + "SpeedTarget"].Value * 2 * 25) / this[prefix + "AccelerationTime"].Value);
                this[normalprefix + "SpeedDecrement"].Value = (ushort)((this[normalprefix + "SpeedTarget"].Value * 2 * 25) / this[prefix + "DecelerationTime"].Value);

                // Reference mode uses the same speed formula with ReferenceSpeedTarget, and sets
                // only an increment, no decrement.
                this[referenceprefix + "SpeedTarget"].Value = (ushort)(((this[prefix + "ReferenceSpeedTarget"].Value * totaldistance) * 16 * 5) * this[driveprefix + "SpeedMeasurementPrescaler"].Value / 10000.0);
                this[referenceprefix + "SpeedIncrement"].Value = (ushort)((this[referenceprefix + "SpeedTarget"].Value * 2 * 25) / this[prefix + "ReferenceAccelerationTime"].Value);
            }
            catch (DivideByZeroException)
            {

            }
        }



        /// <summary>
        /// Empty hook called with the start address and values of each parsed message. Subclasses
        /// override it to react.
        /// </summary>
        virtual protected void _ModBusDevice_MessageParsedEvent(int startaddress, ushort[] values)
        {

        }



        /// <summary>
        /// This function converts the device speed to a physical value
        /// </summary>
        /// <param name="raw"></param>
        /// <param name="scale"> Uses this multipler for the raw speed</param>
        /// <returns></returns>
        public double RawSpeed2Real(ushort raw, int scale = 1)
        {
            // Inverse of the speed conversion, rounded to one decimal. It uses NormalModeSettings
            // and the common prescaler, not per-motor values. For example, raw 12 with ratio 10
            // and prescaler 5 gives 12 / (10 × 80 × 5 / 10000) = 12 / 0.4 = 30.0.
            double totaldistance = ((1.0 * this["NormalModeSettings.PathRaw"].Value / this["NormalModeSettings.PathLength"].Value));
            return Math.Round(raw / (totaldistance * 16 * 5 * this["MotorDrive.Common.SpeedMeasurementPrescaler"].Value / 10000.0), 1);
        }


        /// <summary>
        /// Calls Refresh on every register range of the map.
        /// </summary>
        public void Refresh()
        {
            LTCDevice.RegisterRanges.ForEach(r => r.Refresh());
        }



        /// <summary>
        /// Copies the path values into TableSpecification, then applies RuntimeDataStore, then
        /// derives every raw NormalMode, ReferenceMode, LowBattery and Safety value from the
        /// specification. Any exception, such as the integer DivideByZeroException from a zero ramp
        /// time, ends the method silently, and registers written before it keep their new values.
        /// </summary>
        public void ApplySpecification()
        {
            try
            {
                // Floating-point ratio of raw units per millimetre. A zero PathLength gives
                // infinity or NaN here rather than an exception.
                var totaldiatance = 1.0 * this["NormalModeSettings.PathRaw"].Value / this["NormalModeSettings.PathLength"].Value;
                this["TableSpecification.HeightOffset"].Value = this["NormalModeSettings.HeightOffset"].Value;
                this["TableSpecification.PathRaw"].Value = this["NormalModeSettings.PathRaw"].Value;
                this["TableSpecification.PathLength"].Value = this["NormalModeSettings.PathLength"].Value;
                // apply runtime adaptations
                foreach (var pair in _RuntimeDataStore)
                    this[pair.Key].Value = pair.Value;

                // A reference position is only derived when UseMiddleSwitch is exactly 1; any
                // other value stores 0.
                if (this["ReferenceModeSettings.UseMiddleSwitch"].Value == 1)
                    this["ReferenceModeSettings.ReferencePosition"].Value = (ushort)(totaldiatance * this["TableSpecification.ReferencePosition"].Value);
                else
                    this["ReferenceModeSettings.ReferencePosition"].Value = 0;

                this["NormalModeSettings.MechanicalMargin"].Value = (ushort)(totaldiatance * this["TableSpecification.MechanicalMargin"].Value);
                this["NormalModeSettings.MechanicalMarginTop"].Value = (ushort)(totaldiatance * this["TableSpecification.MechanicalMarginTop"].Value);
                this["NormalModeSettings.MechanicalMarginBottom"].Value = (ushort)(totaldiatance * this["TableSpecification.MechanicalMarginBottom"].Value);
                this["NormalModeSettings.LimitSwitchOverrunTop"].Value = (ushort)(totaldiatance * this["TableSpecification.LimitSwitchOverrunTop"].Value);
                this["NormalModeSettings.LimitSwitchOverrunBottom"].Value = (ushort)(totaldiatance * this["TableSpecification.LimitSwitchOverrunBottom"].Value);
                this["NormalModeSettings.CloseTargetDistance"].Value = (ushort)(totaldiatance * this["TableSpecification.CloseTargetDistance"].Value);
                this["NormalModeSettings.CollisionMovebackDistance"].Value = (ushort)(totaldiatance * this["TableSpecification.CollisionMovebackDistance"].Value);
                this["NormalModeSettings.InPositionMargin"].Value = (ushort)(totaldiatance * this["TableSpecification.InPositionMargin"].Value);
                this["NormalModeSettings.AllowedPositionSlip"].Value = (ushort)(totaldiatance * this["TableSpecification.AllowedPositionSlip"].Value);
                // This one is scaled and then divided by 10: ratio 10 with a spec of 25 gives 250
                // / 10 = 25.
                this["NormalModeSettings.PositionOverrunCorrection"].Value = (ushort)((totaldiatance * this["TableSpecification.PositionOverrunCorrection"].Value) / 10);
                this["NormalModeSettings.MinimumPathRaw"].Value = (ushort)(totaldiatance * this["TableSpecification.MinimumPath"].Value);
                this["NormalModeSettings.HighLimitPosition"].Value = (ushort)(totaldiatance * this["TableSpecification.MechanicalHighLimitPosition"].Value);



                // Clamps the specification itself, so a LowSpeed of 40 above a SpeedTarget of 30
                // is rewritten to 30 before either is converted.
                if (this["TableSpecification.LowSpeed"].Value > this["TableSpecification.SpeedTarget"].Value)
                {
                    this["TableSpecification.LowSpeed"].Value = this["TableSpecification.SpeedTarget"].Value;

                }

                this["NormalModeSettings.SpeedTarget"].Value = (ushort)((this["TableSpecification.SpeedTarget"].Value * totaldiatance * 16 * 5) * this["MotorDrive.Common.SpeedMeasurementPrescaler"].Value / 10000.0);
                this["NormalModeSettings.LowSpeed"].Value = (ushort)((this["TableSpecification.LowSpeed"].Value * totaldiatance * 16 * 5) * this["MotorDrive.Common.SpeedMeasurementPrescaler"].Value / 10000.0);
                // Ramp steps use the just-stored, truncated target. A target of 12 with
                // RampTimePrescaler 25 and an acceleration time of 100 gives 12 × 2 × 25 / 100 =
                // 6, in integer division.
                this["NormalModeSettings.SpeedIncrement"].Value = (ushort)((this["NormalModeSettings.SpeedTarget"].Value * 2 * this["NormalModeSettings.RampTimePrescaler"].Value) / this["TableSpecification.AccelerationTime"].Value);
                this["NormalModeSettings.SpeedDecrement"].Value = (ushort)((this["NormalModeSettings.SpeedTarget"].Value * 2 * this["NormalModeSettings.RampTimePrescaler"].Value) / this["TableSpecification.DecelerationTime"].Value);

                this["ReferenceModeSettings.SpeedTarget"].Value = (ushort)((this["TableSpecification.ReferenceSpeedTarget"].Value * totaldiatance * 16 * 5) * this["MotorDrive.Common.SpeedMeasurementPrescaler"].Value / 10000.0);
                this["ReferenceModeSettings.SpeedIncrement"].Value = (ushort)((this["ReferenceModeSettings.SpeedTarget"].Value * 2 * this["NormalModeSettings.RampTimePrescaler"].Value) / this["TableSpecification.ReferenceAccelerationTime"].Value);


                // Low-battery and safety ramps reuse the normal-mode acceleration and deceleration
                // times.
                this["LowBatteryModeSettings.SpeedTarget"].Value = (ushort)(((this["TableSpecification.LowBatterySpeedTarget"].Value * totaldiatance) * 16 * 5) * this["MotorDrive.Common.SpeedMeasurementPrescaler"].Value / 10000.0);
                this["LowBatteryModeSettings.SpeedIncrement"].Value = (ushort)((this["LowBatteryModeSettings.SpeedTarget"].Value * 2 * this["NormalModeSettings.RampTimePrescaler"].Value) / this["TableSpecification.AccelerationTime"].Value);
                this["LowBatteryModeSettings.SpeedDecrement"].Value = (ushort)((this["LowBatteryModeSettings.SpeedTarget"].Value * 2 * this["NormalModeSettings.RampTimePrescaler"].Value) / this["TableSpecification.DecelerationTime"].Value);

                this["SafetySettings.SafetyAreaSpeedTarget"].Value = (ushort)(((this["TableSpecification.SafetyAreaSpeedTarget"].Value * totaldiatance) * 16 * 5) * this["MotorDrive.Common.SpeedMeasurementPrescaler"].Value / 10000.0);
                this["SafetySettings.SafetyAreaSpeedIncrement"].Value = (ushort)((this["SafetySettings.SafetyAreaSpeedTarget"].Value * 2 * this["NormalModeSettings.RampTimePrescaler"].Value) / this["TableSpecification.AccelerationTime"].Value);
                this["SafetySettings.SafetyAreaSpeedDecrement"].Value = (ushort)((this["SafetySettings.SafetyAreaSpeedTarget"].Value * 2 * this["NormalModeSettings.RampTimePrescaler"].Value) / this["TableSpecification.DecelerationTime"].Value);

                this["SafetySettings.SafetyAreaDistance"].Value = (ushort)(totaldiatance * this["TableSpecification.SafetyAreaDistance"].Value);
                // The stored value is the scaled distance plus UserLowLimitPositionRaw. With ratio
                // 10, distance 20 and low limit 300, the result is 500.
                this["SafetySettings.SafetyAreaDistance"].Value = (ushort)(totaldiatance * this["TableSpecification.SafetyAreaDistance"].Value + this["UserSettings.UserLowLimitPositionRaw"].Value);
            }
            catch (Exception)
            {

            }
          
        }




        /// <summary>
        /// Looks for a unique FullName first, then a unique AltName. No match, or a duplicate name,
        /// yields a new Register that is not in the map, so writes to it are lost and reads return
        /// its default. Each call may scan the list up to four times.
        /// </summary>
        public LTCDevice.Register this[string key]
        {
            get
            {
                if ((Registers.Count(r => r.FullName == key)) == 1) return Registers.Where(r => r.FullName == key).First();
                else if ((Registers.Count(r => r.AltName == key)) == 1) return Registers.Where(r => r.AltName == key).First();
                return new LTCDevice.Register();
            }
        }

        /// <summary>
        /// Same rule by address: unless exactly one register has that address, a detached new
        /// Register is returned.
        /// </summary>
        public LTCDevice.Register this[int address]
        {
            get
            {
                if (Registers.Count(r => r.Address == address) == 1) return Registers.Where(r => r.Address == address).First();
                return new LTCDevice.Register();
            }
        }

        /// <summary>
        /// Handles "#R&lt;address&gt;=&lt;value&gt;" lines by setting PollValue, not Value.
        /// "#R123=456" sets register 123 to 456. Every "#R" in the text is removed, not just the
        /// prefix. Whitespace around either number is accepted by TryParse. Values above 65535 and
        /// unknown addresses change nothing in the map.
        /// </summary>
        public void ParseTextMessage(string message)
        {
            if (message.StartsWith("#R"))
            {
                message = message.Replace("#R","").Trim();
                var data = message.Split('=');

                if (data.Length == 2)
                {
                    ushort address = 0;
                    ushort value = 0;
                    if (ushort.TryParse(data[0], out address) && ushort.TryParse(data[1], out value))
                    {
                        this[address].PollValue = value;
                    }
                }
            }
        }

            /// <summary>
            /// Builds one HTML table row per register (address, help text with newlines turned into
            /// &lt;br/&gt;, and full name). It then fills the {$title}, {$content} and {$generated}
            /// placeholders in the template, the last with a sortable "s" timestamp.
            /// </summary>
            public string GenerateDoc(string template)
            {
                StringBuilder stringBuilder = new StringBuilder();

                foreach (var register in Registers)
                {
                    stringBuilder.AppendLine("<tr><td class=\"register\">" + register.Address.ToString() + "</td><td>" + register.HelpText.Trim().Replace("\n","<br/>") + "</td><td>" + register.FullName + "</td></tr>");

                }
                return template.Replace("{$title}",LTCDevice.Title + " V" + LTCDevice.ParameterSetID.ToString()).Replace("{$content}",stringBuilder.ToString()).Replace("{$generated}",DateTime.Now.ToString("s"));
            }

        /// <summary>
        /// Returns 0 when no range has that name, and the first match when several do.
        /// </summary>
        public int GetPollInterval(string tablename)
        {
            if (RegisterRange.Count(rr => rr.Name == tablename) == 0) return 0;
            else return RegisterRange.First(rr => rr.Name == tablename).PollInterval;
        }

        /// <summary>
        /// Matches the short Name, not FullName. Unlike the indexers, it returns null unless
        /// exactly one register matches.
        /// </summary>
        public LTCDevice.Register GetRegisterByName(string name)
        {
            if (Registers.Count(r => r.Name == name) == 1) return Registers.First(r => r.Name == name);
            else return null;
        }
        
        /// <summary>
        /// Wraps a register so that anything calling ToString, such as a list or grid cell, shows
        /// the GetNiceValue text.
        /// </summary>
        public class DataCell
        {
            private LTCDevice.Register _Register;
            public override string ToString()
            {
                return Device.GetNiceValue(_Register);
            }

            public LTCDevice.Register Register
            {
                get
                {
                    return _Register;
                }
                set
                {
                    _Register = value;
                }
            }

            public DataCell(LTCDevice.Register register)
            {
                _Register = register;
            }
        }

        #region Enums

        public enum ConnectionType
        {
            DHCP = 0,
            Static = 1
        }


        /// <summary>
        /// Numbering differs from LMCSystemModes: only Idle and ReferenceMode share values.
        /// GetNiceValue decodes ChannelMode with LMCSystemModes, not this enum.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum SystemModes
        {
            [Description("Idle")]
            Idle = 0,
            [Description("Low power")]
            LowPowerMode = 1,
            [Description("Peripeherial test")]
            PeripeherialTestMode = 2,
            [Description("Pwm test")]
            PwmTestMode = 3,
            [Description("Current test")]
            CurrentTestMode = 4,
            [Description("Speed test")]
            SpeedTestMode = 5,
            [Description("Long term test")]
            LongTermTestMode = 6,
            [Description("Reference mode")]
            ReferenceMode = 7,
            [Description("Position mode")]
            PositionMode = 8
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum LMCSystemModes
        {
            [Description("Idle")]
            Idle = 0,
            [Description("Pwm test")]
            PwmTestMode = 1,
            [Description("Current test")]
            CurrentTestMode = 2,
            [Description("Speed test")]
            SpeedTestMode = 3,
            [Description("Long term test")]
            LongTermTestMode = 4,
            [Description("Motor long term test")]
            MotorLongTermTestMode = 5,
            [Description("Position mode")]
            NormalMode = 6,
            [Description("Reference mode")]
            ReferenceMode = 7
        }

        /// <summary>
        /// Used by GetNiceValue for the Port0Scan to Port5Scan registers.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum EndpointStates
        {
            [Description("Idle")]
            Idle = 0,
            [Description("Master Init")]
            Init_MBM = 1,
            [Description("Slave init")]
            Init_MBS = 2,
            [Description("Master shutdown")]
            Shutdown_MBM = 3,
            [Description("Slave shutdown")]
            Shutdown_MBS = 4,
            [Description("Master run")]
            MBM_Run = 5,
            [Description("Slave run")]
            MBS_Run = 6
        }

        /// <summary>
        /// Used by GetNiceValue for SystemStatus.GroupState.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum GroupStates
        {
            [Description("Idle")]
            Idle = 0,
            [Description("Position mode")]
            Position = 1,
            [Description("GO Reference")]
            GOReference = 2,
            [Description("Wait for reference")]
            WaitReference = 3,
            [Description("Error")]
            Error = 4,
            [Description("Hardware error")]
            HardwareError = 5,
            [Description("Wait for datasync ready")]
            WaitDataSync = 6,
            [Description("Wait Data Check")]
            WaitDataCheck = 7,
            [Description("Data Error")]
            DataError = 8,
            [Description("Parameter set error")]
            ParamSetError = 9,
            [Description("Wait for detect ready")]
            Detect = 10,
            [Description("Firmware error")]
            FWError = 11
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum REFERENCE_MODE_STATE
        {
            [Description("Idle")]
            RM_IDLE = 0,
            [Description("Pre Position")]
            RM_PRE_POSITION = 1,
            [Description("Final position")]
            RM_FINAL_POSITION = 2,
            [Description("Final position run")]
            RM_FINAL_POSITION_RUN = 3,
            [Description("Reached")]
            RM_REACHED = 4
        }

        /// <summary>
        /// Used by GetNiceValue for the per-motor MoveStatus ReferenceModeState registers.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum LMCReferenceModeStates
        {
            [Description("Idle")]
            Idle = 0,
            [Description("Run")]
            Run = 1,
            [Description("Found")]
            Found = 2
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum REFERENCE_MODE_STEP
        {
            [Description("Idle")]
            RMS_IDLE = 0,
            [Description("First run")]
            RMS_FIRST_RUN = 1,
            [Description("Wait Sync")]
            RMS_WAIT_SYNC = 2,
            [Description("Sync ready")]
            RMS_SYNC_READY = 3,
            [Description("Wait after first run")]
            RMS_WAIT_AFTER_FIRST_RUN = 4,
            [Description("Second run")]
            RMS_SECOND_RUN = 5
        }

        /// <summary>
        /// Used by GetNiceValue for the Port0RunConfigSync to Port5RunConfigSync registers.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum DATA_SYNC_TYPE
        {
            [Description("None")]
            DS_NONE = 0,
            [Description("Read")]
            DS_READ = 1,
            [Description("Write")]
            DS_WRITE = 2
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum LogicStates
        {
            [Description("Idle State")]
            Idle = 0,
            [Description("Move State")]
            Move = 1,
            [Description("Error State")]
            Error = 2

        }

        /// <summary>
        /// For LTC, LMC and LTCD it is the low byte of an error register; for Hub it is the whole
        /// value. All codes up to 33 fit in one byte.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum ErrorTypes
        {
            [Description("No Error")]
            NoError = 0,
            [Description("Vee Init Error")]
            VeeInitError = 1,
            [Description("Vee Write Error")]
            VeeWriteError = 2,
            [Description("Vee Read Error")]
            VeeReadError = 3,
            [Description("Vee Error")]
            VeeError = 4,
            [Description("Collision Event")]
            DinamicOvercurrent = 5,
            [Description("Stop Overcurrent")]
            StopOvercurrent = 6,
            [Description("Error Overcurrent")]
            ErrorOvercurrent = 7,
            [Description("Fault Overcurrent")]
            FaultOvercurrent = 8,
            [Description("I2T Error")]
            I2TError = 9,
            [Description("Pcb I2T Error")]
            PcbI2TError = 10,
            [Description("Pcb Overtemp")]
            PcbOvertemp = 11,
            [Description("Drv Overtemp")]
            DrvOvertemp = 12,
            [Description("M3Drv Overtemp")]
            M3DrvOvertemp = 13,
            [Description("Position Error")]
            PositionError = 14,
            [Description("Motor Blocked Error")]
            MotorBlockedError = 15,
            [Description("Motor Presence Error")]
            MotorPresenceError = 16,
            [Description("Power supply overload error")]
            PSOverloadError = 17,
            [Description("Hardware Error. ProcCom")]
            HardwareError = 18,
            [Description("Motor sequence error")]
            MotorSequenceError = 19,
            [Description("Safety adapter missing")]
            SafetyAdapterMissingError = 20,
            [Description("Safety adapter active")]
            SafetyAdapterActiveError = 21,
            [Description("Hall sensor error")]
            HallSensorError = 22,
            [Description("Wrong LTC count")]
            HubControllerCountError = 23,
            [Description("LTC config error")]
            HubControllerConfigError = 24,
            [Description("Battery overcurrent")]
            BatteryOverCurrent = 25,
            [Description("Battery shot circuit")]
            BatteryShortCircuit = 26,
            [Description("Battery overvoltage")]
            BatteryOverVoltage = 27,
            [Description("Battery under voltage")]
            BatteryUnderVoltage = 28,
            [Description("Battery device fault")]
            BatteryDeviceFault = 29,
            [Description("Battery low power")]
            BatteryLowPower = 30,
            [Description("Battery Temperature Error")]
            BatteryTempError = 31,
            [Description("Firmware error")]
            FirmwareError = 32,
            [Description("Custom error")]
            CustomError = 33,


        }

        /// <summary>
        /// Only values 0 to 5 carry a Description, each with its number embedded; Single, Burst and
        /// Cycle have none.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum PeripherialTests
        {
            [Description("Idle (0)")]
            Idle = 0,
            [Description("Low voltage (1)")]
            LowVoltage = 1,
            [Description("Sensor test (2)")]
            SensorTest = 2,
            [Description("Power test (3)")]
            Power = 3,
            [Description("Motor LT test (4)")]
            AutoLTTest = 4,
            [Description("Short circuit (5)")]
            ShortCircuit = 5,
            Single = 6,
            Burst = 7,
            Cycle = 8
        }

        /// <summary>
        /// Each value is a single bit, but the enum has no Flags attribute.
        /// </summary>
        public enum KEYBOARD_TYPE
        {
            KT_NONE = 0x0000,
            KT_LD2_1D = 0x0001,
            KT_LD6_4M_1D = 0x0002,
            KT_LD6_2M_2D = 0x0004,
            KT_LD6_3D = 0x0008,
            KT_LM2_1D = 0x0010,
            KT_LM4_2M_1D = 0x0020,
            KT_LM4_2D = 0x0040
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum SafetyInputLevels
        {
            [Description("Not connected")]
            NotConnected = 0,
            [Description("Connected")]
            Connected = 1,
            [Description("Active")]
            Active = 2
        }


        public enum PWMTypes
        {
            PWM_16KHz = 0,
            PWM_2KHz = 1
        }

        /// <summary>
        /// Flags: each type is one bit, so a value with several bits set stands for a combination
        /// of types.
        /// </summary>
        [Flags]
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum HubEndpointTypes
        {
            [Description("None")]
            None = 0,
            [Description("LTC-302")]
            LTC302 = 1,
            [Description("LTC-383")]
            LTC383 = 2,
            [Description("LTC-384")]
            LTC384 = 4,
            [Description("LMC-302")]
            LMC302 = 8,
            [Description("LMC-383")]
            LMC383 = 16,
            [Description("LMC-384")]
            LMC384 = 32,
            [Description("LM Control panel")]
            AnalogKBD = 64,
            [Description("LD Control panel")]
            DigitalKBD = 128,
            [Description("PC")]
            PC = 256,
            [Description("Unknown")]
            Unknown = 512
        }

        /// <summary>
        /// Port numbers 0 to 5, matching the Port0 to Port5 register names.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum HubPorts
        {
            [Description("Port 0")]
            Port0 = 0,
            [Description("Port 1")]
            Port1 = 1,
            [Description("Port 2")]
            Port2 = 2,
            [Description("Port 3")]
            Port3 = 3,
            [Description("Port 4")]
            Port4 = 4,
            [Description("Port 5")]
            Port5 = 5
        }

        // Codes written to TestSettings.*.Direction, SystemControl.UserSettingsAction, MagicInput,
        // Save/Load/Clear, HubCommand and LTCRegWAddress (values as the wizards and HubLTTestForm write them).
        public enum Directions { Positive = 0, Negative = 1 }
        public enum UserSettingsActions { Backup = 1, Restore = 2 }
        public enum MagicInputs { PathParamDetect = 4 }
        /// <summary>
        /// SaveSettings writes Save (1) to SystemControl.Save.
        /// </summary>
        public enum NVMActions { Save = 1, Load = 2, LoadStorageSettings = 3, ClearStorageSettings = 4, Clear = 5, LoadDefaults = 6 }
        public enum HubCommand { ERRORACK = 1, STARTLT = 5 }
        public enum LTCRegAddresses { I2CReset = 1 }

        /// <summary>
        /// Zero-based, while register names use M1 to M4, so Motor1 (0) corresponds to M1.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Motors
        {
            [Description("Motor 1")]
            Motor1 = 0,
            [Description("Motor 2")]
            Motor2 = 1,
            [Description("Motor 3")]
            Motor3 = 2,
            [Description("Motor 4")]
            Motor4 = 3
        }

        /// <summary>
        /// Selects how GetNiceValue prints a register with no special decoder.
        /// </summary>
        public enum NumberFormats
        {
            Unsigned = 0,
            Signed = 1
        }

        public enum RegisterTypes
        {
            [Description("Simple")]
            Simple = 0,
            [Description("Distance")]
            Distance = 1,
            [Description("HeightOffset")]
            HeightOffset = 2,
            [Description("Important")]
            Important = 3
        }

        public enum TableTypes
        {
            None = 0,
            Configuration = 1,
            Information = 2,
            DriveConfigCollection = 3,
            MoveControlConfigCollection = 4,
            TableSpecificationCollection = 5,
            DataViewerCollection = 6,
            DynamicOverCurrentCollection = 7,
            All = 8
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Units
        {
            [Description("Millimeter")]
            Millimeter = 0,
            [Description("Inch")]
            Inch = 1,
            [Description("Degree")]
            Degree = 2
        }

        /// <summary>
        /// The numeric value forms the -I part of the map resource name, and GetNiceValue picks the
        /// error register layout from it.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum WhoAmIs
        {
            [Description("LTC")]
            LTC = 0,
            [Description("LMC")]
            LMC = 1,
            [Description("Hub")]
            Hub = 2,
            [Description("Battery")]
            Battery = 3,
            [Description("LTC DC")]
            LTCD = 4,
            [Description("LMC DC")]
            LMCD = 5,
            [Description("LTC 230V")]
            LTC230V = 6,
            [Description("Generator")]
            Generator = 7
        }

        public delegate void CustomTriggerEventDelegate(Device device,int description);

        #endregion

        /// <summary>
        /// Raises CustomTriggerEvent with this device and the given integer, unchanged. Does
        /// nothing without subscribers.
        /// </summary>
        public void CustomTrigger(int description)
        {
            if (this.CustomTriggerEvent != null)
            {
                CustomTriggerEvent(this, description);
            }
            
        }

        /// <summary>
        /// Mirrors firmware version changes into the map before relaying, so subscribers already
        /// see the map updated. Every change is then passed on to OnRegisterChanged.
        /// </summary>
        protected void r_RegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            switch (e.Name)
            {
                case "SelfDescriptor.FirmwareVersion":
                    _LTCDevice.FirmwareVersion = e.Value;
                    break;

            }
            OnRegisterChanged(e);
        }

        /// <summary>
        /// Values is null after the parameterless constructor, and ApplyPredefinedSettings iterates
        /// it, so it must be filled before use.
        /// </summary>
        [Serializable]
        public class PredefinedSettings
        {
            public PredefinedSettings()
            {
            }

            public Dictionary<string, ushort> Values { get; set; }
        }

        /// <summary>
        /// Loads "RemoteHandler.DeviceV{version}-Map.xml", a pattern without the -I type part used
        /// by MapXMLName. Returns null when the resource is missing.
        /// </summary>
        private XDocument GetMapDocument(int version)
        {
            XDocument doc = null;

            var resource = "RemoteHandler.DeviceV" + version.ToString() + "-Map.xml";
            using (var stream = this.GetType().Assembly.GetManifestResourceStream(resource))
            {
                if (stream == null) return null;
                using (StreamReader reader = new StreamReader(stream))
                {
                    doc = XDocument.Load(reader);
                }
            }
            return doc;
        }

        /// <summary>
        /// Resource names are prefixed with "RemoteHandler.". Returns an empty string, not null,
        /// when the resource is missing.
        /// </summary>
        public static string GetResourceTextFile(string filename)
        {
            string result = string.Empty;

            using (Stream stream = Assembly.GetExecutingAssembly().
                       GetManifestResourceStream("RemoteHandler." + filename))
            {
                if (stream == null) return "";
                using (StreamReader sr = new StreamReader(stream))
                {
                    result = sr.ReadToEnd();
                }
            }
            return result;
        }


        /// <summary>
        /// Key and text pair. ToString gives, for example, "3 - Load" for key 3.
        /// </summary>
        [Serializable]
        public class KeyDescriptionContainer
        {

            public override string ToString()
            {
                return Key.ToString() + " - " + Description;
            }

            public ushort Key
            {
                get;
                set;
            }

            public string Description
            {
                get;
                set;
            }

            public KeyDescriptionContainer(ushort key, string description)
            {
                Key = key;
                Description = description;
               
            }

        }

        /// <summary>
        /// Reads register values and poll intervals from a saved device XML file by XPath, under
        /// /DeviceConfiguration/Device/LTCDevice.
        /// </summary>
        [Serializable]
        public class Restore
        {
            private XPathDocument _Doc;
            private XPathNavigator _Nav;

            private string _Filename = "";


            public string Filename
            {
                get
                {
                    return _Filename;
                }
                // A path that does not exist is ignored, leaving the previous file and navigator
                // in place. Built with a missing file, _Nav stays null and every lookup throws.
                set
                {
                    if (!File.Exists(value)) return;
                    _Filename = value;
                    _Doc = new XPathDocument(_Filename);
                    _Nav = _Doc.CreateNavigator();
                }
            }

            public Restore(string filename)
            {
                Filename = filename;
            }

            /// <summary>
            /// Returns 0 for a missing register, the same as a stored 0. PropertyExists tells the
            /// two apart.
            /// </summary>
            public ushort GetValue(ushort address)
            {
                XPathNavigator nav = _Nav.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/Registers/Register[@Address=\"" + address.ToString() + "\"]/@Value");
                if (nav == null) return 0;
                else return (ushort)nav.ValueAsInt;
            }

            /// <summary>
            /// Returns 1000 when no range starts at that address.
            /// </summary>
            public ushort GetPollValue(ushort startaddress)
            {
                XPathNavigator nav = _Nav.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/RegisterRanges/Range[@Start=\"" + startaddress.ToString() + "\"]/@PollInterval");
                if (nav == null) return 1000;
                else return (ushort)nav.ValueAsInt;
            }

            /// <summary>
            /// Uses the same XPath as GetValue, but reports only whether the Value attribute is
            /// present.
            /// </summary>
            public bool PropertyExists(ushort address)
            {
                XPathNavigator nav = _Nav.SelectSingleNode("/DeviceConfiguration/Device/LTCDevice/Registers/Register[@Address=\"" + address.ToString() + "\"]/@Value");
                if (nav == null) return false;
                else return true;
            }
        }

        [Serializable]
        public class Field
        {
            /// <summary>
            /// Replaces each {Address} in FriendlyName with the number, so "Register {Address}"
            /// with 12 gives "Register 12".
            /// </summary>
            public override string ToString()
            {
                return FriendlyName.Replace("{Address}", Address.ToString());
            }

            public string Name
            {
                get;
                set;
            }

            public string FriendlyName
            {
                get;
                set;
            }

            public ushort Address
            {
                get;
                set;
            }

            public string HelpText { get; set; } = "";

            /// <summary>
            /// A null helptext keeps the default empty string.
            /// </summary>
            public Field(ushort address, string name, string friendlyname, string helptext)
            {
                Name = name;
                FriendlyName = friendlyname;
                Address = address;
                if (helptext != null)
                    HelpText = helptext;
            }
            /// <summary>
            /// This overload sets no Address, so Address stays 0 and HelpText stays empty.
            /// </summary>
            public Field(ushort address, string name, string friendlyname)
            {
                Name = name;
                FriendlyName = friendlyname;
            }
            /// <summary>
            /// Copies name, friendly name and address; HelpText keeps its empty default.
            /// </summary>
            public Field(Field a)
            {
                Name = a.Name;
                FriendlyName = a.FriendlyName;
                Address = a.Address;
            }
            public Field()
            {

            }
        }

        [Serializable]
        public class ValueField : Field
        {
            /// <summary>
            /// Shows the value rather than the {Address}-substituted FriendlyName of Field.
            /// </summary>
            public override string ToString()
            {
                return Value.ToString();
            }

            public ushort Value
            {
                get;
                set;
            }
            public ValueField()
            {

            }
            public ValueField(ushort address, string name, string friendlyname, ushort value)
            {
                Name = name;
                FriendlyName = friendlyname;
                Value = value;
                Address = address;
            }
            /// <summary>
            /// Copies the same members as Field's copy constructor plus Value; HelpText is not
            /// copied.
            /// </summary>
            public ValueField(ValueField a)
            {
                Name = a.Name;
                FriendlyName = a.FriendlyName;
                Address = a.Address;
                Value = a.Value;
            }
        }
    }
}
