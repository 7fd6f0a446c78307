/*
 * Loads a device description from XML into a register map: named registers, address ranges polled
 * on timers, help descriptions, wizard fields and configuration collections. Open runs
 * XmlSerializer, then pushes the device's SlaveID into every range and register and applies
 * firmware-dependent range length overrides. Registers are found by their Table.Name key or by
 * address. They raise RegisterSetted and RegisterChanged when values are written locally or arrive
 * from polling. Each RegisterRange owns a timer whose elapse event asks a listener to read that
 * range, and parsed replies are announced through MessageParsedEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Timers;
using System.ComponentModel;

namespace RemoteHandler
{
    [Serializable]
    public class LTCDevice
    {
        #region Private Variables
        private string _IncludeParamset = "";
        /// <summary>
        /// Backing field read by UpdateRanges; assigning through the FirmwareVersion property
        /// re-runs the range overrides, but writing this field directly does not.
        /// </summary>
        private ushort _FirmwareVersion = 0;

        /// <summary>
        /// Starts at 1; the SlaveID setter copies each new value onto every range and register in
        /// the lists.
        /// </summary>
        private byte _SlaveID = 1;
        /// <summary>
        /// Holds copies made by the DefaultValues setter, not the instances in Registers, so later
        /// edits to one list do not reach the other.
        /// </summary>
        private List<Register> _DefaultValues = new List<Register>();
        private List<ConfigCollectionDescriptor> _ConfigCollection;
        private List<ConfigCollectionDescriptor> _DataCollection;
        private List<Description> _Descriptions;
        private List<Register> _WizardFields;

        private List<Register> _Registers;
        private List<RegisterRange> _RegisterRange;
        private bool _CommunicationError = false;
        /// <summary>
        /// Counts consecutive failures: each assignment of true to CommunicationError adds one, and
        /// false resets it to zero.
        /// </summary>
        private int _CommunicationErrorCount = 0;
        #endregion
        #region Events
        /// <summary>
        /// Raised by MessageParsed with the start address and the raw 16-bit words of a reply;
        /// nothing happens when there are no subscribers.
        /// </summary>
        public virtual event MessageParsedEventDelegate MessageParsedEvent;
        #endregion
        #region Properties
        public string IncludeParamset
        {
            get { return _IncludeParamset; }
            set { _IncludeParamset = value; }
        }
        [XmlArray("Collections"), XmlArrayItem("Collection")]
        public List<ConfigCollectionDescriptor> ConfigCollection { get { return _ConfigCollection; } set { _ConfigCollection = value; } }
        [XmlArray("DataCollections"), XmlArrayItem("DataCollection")]
        public List<ConfigCollectionDescriptor> DataCollection { get { return _DataCollection; } set { _DataCollection = value; } }
        [XmlArray("Description"), XmlArrayItem("Register")]
        public List<Description> Descriptions { get { return _Descriptions; } set { _Descriptions = value; } }
        [XmlArray("WizardFields"), XmlArrayItem("Field")]
        public List<Register> WizardFields { get { return _WizardFields; } set { _WizardFields = value; } }
        [XmlAttribute("Map")]
        public int Map { get; set; } = -1;
        [XmlAttribute("WhoAmI")]
        public int WhoAmI { get; set; } = 0;
        [XmlIgnore]
        public bool EnablePoll { get; set; }
        [XmlAttribute("ParameterSetID")]
        public int ParameterSetID { get; set; }
        [XmlAttribute("FirmwareVersion")]
        public ushort FirmwareVersion { get { return _FirmwareVersion; } set { _FirmwareVersion = value; UpdateRanges(); } }
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [XmlAttribute("Title")]
        public string Title { get; set; }
        [XmlAttribute("SlaveID")]
        public byte SlaveID
        {
            get
            {
                return _SlaveID;
            }
            // Stamps the id onto the ranges and registers present now; items added to the lists
            // afterwards keep their own SlaveID until this setter runs again.
            set
            {
                _SlaveID = value;
                RegisterRanges.ForEach(f => f.SlaveID = value);
                Registers.ForEach(f => f.SlaveID = value);
            }
        }

        [XmlArray("DefaultValues"), XmlArrayItem("Register")]
        public List<Register> DefaultValues
        {
            get { return _DefaultValues; }
            // Replaces the stored defaults with fresh copies and also writes each default value
            // into the live register that has the same Table.Name key.
            set
            {
                _DefaultValues.Clear();
                foreach (var r in value)
                {
                    _DefaultValues.Add(new Register(r));
                    // The indexer returns a detached new Register when the key matches zero or
                    // several registers, so such a default is still kept in the list but changes
                    // no live register. Otherwise, writing Value here raises the live register's
                    // events unless it is read-only.
                    this[r.FullName].Value = r.Value;
                }
            }
        }
        [XmlArrayItem("Range")]
        public List<RegisterRange> RangeOverride { get; set; } = new List<RegisterRange>();

        [XmlArrayItem("Register")]
        public List<Register> Registers { get { return _Registers; } set { _Registers = value; } }
        [XmlArrayItem("Range")]
        public List<RegisterRange> RegisterRanges { get { return _RegisterRange; } set { _RegisterRange = value; } }
        [XmlIgnore]
        public int CommErrorRetryCounter { get; set; }
        [XmlIgnore]
        public bool CommunicationError
        {
            get { return _CommunicationError; }
            // Setting true while already true still increments the count, so the count measures
            // failures in a row rather than state changes.
            set
            {
                _CommunicationError = value;
                if (value)
                    _CommunicationErrorCount++;
                else
                {
                    _CommunicationErrorCount = 0;
                }
            }
        }
        [XmlIgnore]
        public int CommunicationErrorCount { get { return _CommunicationErrorCount; } set { _CommunicationErrorCount = value; } }
        #endregion
        public delegate void MessageParsedEventDelegate(int startaddress, ushort[] values);

        #region Constructor and Destructor
        /// <summary>
        /// Creates empty register and range lists so the indexers and the SlaveID setter can run
        /// before any XML is loaded; polling starts disabled.
        /// </summary>
        public LTCDevice() : base()
        {
            _Registers = new List<Register>();
            _RegisterRange = new List<RegisterRange>();
            EnablePoll = false;
            CommErrorRetryCounter = 0;
        }
        #endregion
        #region Public Functions

        /// <summary>
        /// Forwards a decoded reply to MessageParsedEvent subscribers on the caller's thread.
        /// </summary>
        public void MessageParsed(int startaddress, ushort[] values)
        {
            if (MessageParsedEvent != null)
                MessageParsedEvent(startaddress, values);
        }
        /// <summary>
        /// Applies an override only when the firmware has the same major part (value divided by
        /// 10000) as the override's MinimumFirmware and is at least that version. Example: firmware
        /// 20105 with MinimumFirmware 20100 gives 2 == 2 and 20105 &gt;= 20100, so the length is
        /// replaced; firmware 30000 gives 3 != 2 and is skipped.
        /// </summary>
        private void UpdateRanges()
        {
            foreach (var rangeOverride in RangeOverride)
            {
                // MinimumFirmware 0 never applies, and the override is ignored unless exactly one
                // range has the same Start, so duplicate starts are never resized.
                if (_FirmwareVersion / 10000 == rangeOverride.MinimumFirmware / 10000 && _FirmwareVersion >= rangeOverride.MinimumFirmware && rangeOverride.MinimumFirmware > 0 && RegisterRanges.Where(r => r.Start == rangeOverride.Start).Count() == 1)
                {
                    var range = RegisterRanges.Where(r => r.Start == rangeOverride.Start).First();
                    // Only Length changes; OriginalLength keeps the first length the range was
                    // given, so the unmodified size stays available.
                    range.Length = rangeOverride.Length;
                }
            }
        }
        /// <summary>
        /// Returns null both when no range has the name and when several do.
        /// </summary>
        public RegisterRange GetRange(string name)
        {
            if (_RegisterRange.Where(r => r.Name == name).Count() == 1)
            {
                return _RegisterRange.Where(r => r.Name == name).First();
            }
            else return null;
        }

        /// <summary>
        /// Looks up by FullName (Table.Name). When the key is missing or duplicated it returns a
        /// new unattached Register with defaults, so callers never get null, but writes to that
        /// object affect nothing.
        /// </summary>
        public Register this[string key]
        {
            get
            {
                if (_Registers.Where(r => r.FullName == key).Count() == 1)
                {
                    return _Registers.Where(r => r.FullName == key).First();
                }
                else return new Register();
            }
        }
        /// <summary>
        /// Same rule as the name indexer but matches Address; a duplicated address also yields a
        /// detached new Register.
        /// </summary>
        public Register this[int key]
        {
            get
            {
                if (_Registers.Where(r => r.Address == key).Count() == 1)
                {
                    return _Registers.Where(r => r.Address == key).First();
                }
                else return new Register();
            }
        }
        /// <summary>
        /// Deserializes a whole device from an XML string and returns null after writing the
        /// exception to the console if anything fails.
        /// </summary>
        public static LTCDevice Open(string xml)
        {
            try
            {
                XmlSerializer mySerializer =
                new XmlSerializer(typeof(LTCDevice));
                TextReader tr =
                new StringReader(xml);
                LTCDevice result = (LTCDevice)mySerializer.Deserialize(tr);
                tr.Close();
                // Attributes are read before the lists are filled, so reapply what depends on them.
                result.SlaveID = result.SlaveID;
                // Needed here as well as in the FirmwareVersion setter, because overrides are only
                // applied once RangeOverride and RegisterRanges are both filled.
                result.UpdateRanges();
                return result;
            }
            catch (Exception excep)
            {
                Console.WriteLine(excep);
                return null;
            }
        }
        #endregion
        #region Public Classes
        /// <summary>
        /// Plain XML record of a table name, a firmware span FromFW to ToFW and a length, all
        /// defaulting to empty or zero.
        /// </summary>
        [Serializable]
        public class TableInfo
        {
            [XmlAttribute("Name")]
            public string Name { get; set; } = "";
            [XmlAttribute("FromFW")]
            public int FromFW { get; set; } = 0;
            [XmlAttribute("ToFW")]
            public int ToFW { get; set; } = 0;
            [XmlAttribute("Length")]
            public int Length { get; set; } = 0;
        }
        /// <summary>
        /// Help text for one or more register keys, read from an element whose text content becomes
        /// HelpText.
        /// </summary>
        public class Description
        {
            /// <summary>
            /// The Name setter adds keys rather than replacing them: a name containing .Mx. expands
            /// to four keys, e.g. Cfg.Mx.Gain gives Cfg.M1.Gain through Cfg.M4.Gain; any other name
            /// adds itself as the single key.
            /// </summary>
            [XmlAttribute("Name")]
            public string Name { get { return _Name; } set { _Name = value; if (_Name.Contains(".Mx.")) { _KeyList.Add(_Name.Replace(".Mx.", ".M1.")); _KeyList.Add(_Name.Replace(".Mx.", ".M2.")); _KeyList.Add(_Name.Replace(".Mx.", ".M3.")); _KeyList.Add(_Name.Replace(".Mx.", ".M4.")); } else { _KeyList.Add(Name); } } }
            [XmlAttribute("Alias")]
            public string Alias { get; set; } = "";
            [XmlIgnore]
            public List<string> KeyList
            {
                get
                {
                    // Appends the comma-separated Alias entries to the stored key list and returns
                    // that same list; an Alias without a comma is not added.
                    if (Alias != "" && Alias.Contains(','))
                    {
                        var aliases = Alias.Split(',').ToList();
                        _KeyList.AddRange(aliases);
                    }
                    return _KeyList;
                }
            }
            /// <summary>
            /// Surrounding whitespace from the XML text is removed on assignment.
            /// </summary>
            [XmlText]
            public string HelpText { get { return _HelpText; } set { _HelpText = value.Trim(); } }

            private string _Name = "";
            private List<string> _KeyList = new List<string>();
            private string _HelpText = "";

            public override string ToString()
            {
                return Name;
            }
        }
        /// <summary>
        /// A contiguous block of registers read as one unit, with its own poll timer.
        /// </summary>
        [Serializable]
        public class RegisterRange
        {
            /// <summary>
            /// Raised by the timer and by Refresh, passing the range so one handler can serve many
            /// ranges.
            /// </summary>
            public event PollTimerElapsedEventDelegate PollTimerElapsedEvent;
            public delegate void PollTimerElapsedEventDelegate(RegisterRange range);

            /// <summary>
            /// Created by InitTimer; every constructor calls it, so StartTimer and StopTimer can
            /// assume it exists.
            /// </summary>
            private Timer _Timer;

            public override string ToString()
            {
                return Name + " Start: " + Start.ToString() + " Length: " + Length.ToString();
            }
            [XmlIgnore]
            public byte SlaveID { get; set; }

            /// <summary>
            /// Builds the table read command from the start address, e.g. Start 300 gives #GT=300.
            /// </summary>
            [XmlIgnore]
            public string GetTableCommand
            {
                get { return "#GT=" + Start.ToString(); }
            }
            /// <summary>
            /// Splits SubTables on commas; an empty SubTables yields a list with one empty string,
            /// not an empty list.
            /// </summary>
            [XmlIgnore]
            public List<string> SubTableList { get { return SubTables.Split(',').ToList(); } }

            [XmlAttribute("Name")]
            public string Name { get; set; }
            [XmlAttribute("Title")]
            public string Title { get; set; }
            [XmlAttribute("Type")]
            public RangeTypes Type { get; set; }
            /// <summary>
            /// Defaults to 500 ms. Setting 0 stops the timer at once, and StartTimer then refuses
            /// to start it; other values take effect the next time StartTimer runs.
            /// </summary>
            [XmlAttribute("PollInterval")]
            public int PollInterval { get { return _PollInterval; } set { if (value == 0) { StopTimer(); } _PollInterval = value; } }
            [XmlAttribute("Start")]
            public ushort Start { get; set; }
            /// <summary>
            /// OriginalLength captures the first nonzero length assigned; the constructor's Length
            /// = 0 leaves it at 0, so the length loaded from XML is the one remembered.
            /// </summary>
            [XmlAttribute("Length")]
            public ushort Length { get { return _Length; } set { if (OriginalLength == 0) OriginalLength = value; _Length = value; } }
            [XmlAttribute("SubTables")]
            public string SubTables { get; set; } = "";
            [XmlAttribute("Poll")]
            public bool Poll { get; set; } = true;

            private int _PollInterval = 500;

            [XmlAttribute("MinimumFirmware")]
            public ushort MinimumFirmware { get; set; } = 0;

            private ushort _Length = 0;
            public ushort OriginalLength { get; set; } = 0;
            /// <summary>
            /// XmlSerializer uses this constructor, so each deserialized range gets a timer set to
            /// the default 500 ms interval before attributes are read.
            /// </summary>
            public RegisterRange()
            {
                Poll = true;
                Name = "";
                Title = "";
                Length = 0;
                Start = 0;
                SlaveID = 0;
                InitTimer();
            }
            /// <summary>
            /// InitTimer runs first so that copying a PollInterval of 0 can call StopTimer on an
            /// existing timer. Event subscribers are not copied, and Length is copied before any
            /// override, so OriginalLength becomes the source's current length.
            /// </summary>
            public RegisterRange(RegisterRange a)
            {
                InitTimer();
                Start = a.Start;
                Length = a.Length;
                Poll = a.Poll;
                Name = a.Name;
                Title = a.Title;
                Type = a.Type;
                SubTables = a.SubTables;
                MinimumFirmware = a.MinimumFirmware;
                PollInterval = a.PollInterval;
                SlaveID = a.SlaveID;
            }
            /// <summary>
            /// Creates a new auto-repeating timer each call and hooks it to this range's elapse
            /// handler.
            /// </summary>
            public void InitTimer()
            {
                _Timer = new System.Timers.Timer();
                _Timer.AutoReset = true;
                _Timer.Interval = PollInterval;
                _Timer.Elapsed += new ElapsedEventHandler(_Timer_Elapsed);
            }
            /// <summary>
            /// Does nothing if the timer is already running or PollInterval is 0, and refreshes
            /// Interval from PollInterval before starting.
            /// </summary>
            public void StartTimer()
            {
                if (_Timer.Enabled) return;
                if (PollInterval == 0) return;
                _Timer.Interval = PollInterval;
                _Timer.Start();
            }
            public void StopTimer()
            {
                _Timer.Stop();
            }
            /// <summary>
            /// System.Timers.Timer raises Elapsed on a thread-pool thread, so PollTimerElapsedEvent
            /// handlers run off the caller's thread.
            /// </summary>
            private void _Timer_Elapsed(object sender, ElapsedEventArgs e)
            {
                if (PollTimerElapsedEvent != null)
                    PollTimerElapsedEvent(this);
            }
            /// <summary>
            /// Raises the same event as the timer but synchronously on the caller's thread, giving
            /// an immediate read outside the schedule.
            /// </summary>
            public void Refresh()
            {
                if (PollTimerElapsedEvent != null)
                    PollTimerElapsedEvent(this);
            }
            public enum RangeTypes
            {
                Information,
                Configuration,
                Control,
                PatchConfiguration,
            };
        }
        /// <summary>
        /// One 16-bit register identified by Table.Name and Address, carrying its display and limit
        /// metadata and change notifications.
        /// </summary>
        [Serializable]
        public class Register
        {
            /// <summary>
            /// True until the first PollValue write, which then reports a change even if the polled
            /// value equals the current one.
            /// </summary>
            private bool _Init = true;
            private bool _ValueChanged = true;
            private bool _ValueSetted = false;
            private ushort _Value;

            private EventHandler<RegisterChangedEventArgs> onRegisterChanged = null;
            public event EventHandler<RegisterChangedEventArgs> RegisterChanged
            {
                add
                {
                    onRegisterChanged += value;
                }
                remove
                {
                    onRegisterChanged -= value;
                }
            }
            /// <summary>
            /// The event args snapshot name, value, SlaveID and address at the moment of raising,
            /// so handlers see the value that caused the event.
            /// </summary>
            protected virtual void OnRegisterChanged()
            {
                if (onRegisterChanged != null)
                {
                    onRegisterChanged(this, new RegisterChangedEventArgs(FullName, Value, SlaveID, Address));
                }
            }
            public void TriggerRegisterChanged()
            {
                OnRegisterChanged();
            }
            private EventHandler<RegisterChangedEventArgs> onRegisterSetted = null;
            /// <summary>
            /// Removing before adding means subscribing the same handler twice still leaves it
            /// attached once, so it runs once per write.
            /// </summary>
            public event EventHandler<RegisterChangedEventArgs> RegisterSetted
            {
                add
                {
                    onRegisterSetted -= value;
                    onRegisterSetted += value;
                }
                remove
                {
                    onRegisterSetted -= value;
                }
            }
            protected virtual void OnRegisterSetted()
            {
                if (onRegisterSetted != null)
                {
                    onRegisterSetted(this, new RegisterChangedEventArgs(FullName, Value, SlaveID, Address));
                }
            }
            public override string ToString()
            {
                return FullName + "=" + Value.ToString() + " [" + Address.ToString() + "]";
            }
            [XmlIgnore]
            public byte SlaveID { get; set; }
            [XmlAttribute("WizardItemOrder")]
            public ushort WizardItemOrder { get; set; }
            [XmlAttribute("WizardTab")]
            public string WizardTab { get; set; }
            [XmlAttribute("Unit")]
            public string Unit { get; set; }
            [XmlAttribute("Title")]
            public string Title { get; set; }
            [XmlAttribute("Ratio")]
            public double Ratio { get; set; }
            [XmlAttribute("RegisterType")]
            public Device.RegisterTypes RegisterType { get; set; }
            [XmlIgnore]
            public Device.WhoAmIs WhoHasMe { get; set; } = Device.WhoAmIs.LTC;
            [XmlAttribute("Address")]
            public ushort Address { get; set; }
            [XmlAttribute("Name")]
            public string Name { get; set; }
            [XmlAttribute("NumberFormat")]
            public Device.NumberFormats NumberFormat { get; set; } = Device.NumberFormats.Unsigned;

            [XmlAttribute("Table")]
            public string Table { get; set; }
            [XmlAttribute("Step")]
            public ushort Step { get; set; } = 0;
            [XmlAttribute("MinValue")]
            public ushort MinValue { get; set; } = 0;
            /// <summary>
            /// Defaults to the full ushort range 0 to 65535.
            /// </summary>
            [XmlAttribute("MaxValue")]
            public ushort MaxValue { get; set; } = 65535;
            [XmlAttribute("Readonly")]
            public bool Readonly { get; set; } = false;
            /// <summary>
            /// Rebuilds Table plus a dotted path from Name for one to three name parts, e.g. Table
            /// T with Name a.b gives T.a.b; a name with four or more parts yields Table alone.
            /// </summary>
            [XmlIgnore]
            public string AccessString
            {
                get
                {
                    string path = "";
                    string[] keys = Name.Split('.');
                    if (keys.Length == 1) path = "." + keys[0];
                    if (keys.Length == 2) path = "." + keys[0] + "." + keys[1];
                    if (keys.Length == 3) path = "." + keys[0] + "." + keys[1] + "." + keys[2];

                    return Table + path;
                }
            }
            [XmlIgnore]
            public string HelpText { get; set; } = "";
            /// <summary>
            /// Write command for the current value, e.g. Address 12 and Value 5 give #R12=5.
            /// </summary>
            [XmlIgnore]
            public string TextCommand
            {
                get
                {
                    return "#R" + Address.ToString() + "=" + Value.ToString();
                }
            }
            [XmlAttribute("AltName")]
            public string AltName { get; set; } = "";
            /// <summary>
            /// The key used by the name indexer and by DefaultValues; Table T with Name Gain gives
            /// T.Gain.
            /// </summary>
            [XmlIgnore]
            public string FullName
            {
                get
                {
                    return Table + "." + Name;
                }
            }
            [XmlIgnore]
            public bool ValueChanged { get { return _ValueChanged; } set { _ValueChanged = value; } }
            [XmlIgnore]
            public bool ValueSetted { get { return _ValueSetted; } set { _ValueSetted = value; } }
            /// <summary>
            /// Local writes: a read-only register stores the value silently. Otherwise
            /// RegisterSetted fires on every write and RegisterChanged only when the value differs,
            /// e.g. writing 5 over 5 raises RegisterSetted alone.
            /// </summary>
            [XmlAttribute("Value")]
            public ushort Value
            {
                get
                {
                    return _Value;
                }
                set
                {
                    _ValueChanged = _Value != value;
                    _Value = value;
                    if (!Readonly)
                    {
                        _ValueSetted = true;
                        if (_ValueSetted) OnRegisterSetted();
                        if (_ValueChanged)
                            OnRegisterChanged();
                    }
                }
            }
            /// <summary>
            /// Polled writes skip the Readonly check and never raise RegisterSetted or set
            /// ValueSetted. They raise RegisterChanged on a difference and also on the very first
            /// poll.
            /// </summary>
            public ushort PollValue
            {
                set
                {
                    _ValueChanged = _Value != value;
                    _Value = value;
                    if (_ValueChanged || _Init)
                    {
                        OnRegisterChanged();
                    }
                    _Init = false;
                }
            }
            /// <summary>
            /// Clears only the changed flag; ValueSetted stays as it is.
            /// </summary>
            public void ResetChanged()
            {
                _ValueChanged = false;
            }

            [XmlAttribute("Options")]
            public string Options { get; set; } = "";

            /// <summary>
            /// Step is set to 1 here, overriding the property's initializer of 0, so deserialized
            /// registers default to a step of 1.
            /// </summary>
            public Register()
            {
                Readonly = false;
                Address = 0;
                Name = "";
                Title = "";
                MinValue = 0;
                MaxValue = 65535;
                Step = 1;
                Unit = "";
                WizardItemOrder = 0;
                WizardTab = "";
                Ratio = 1;
                RegisterType = Device.RegisterTypes.Simple;
            }
            /// <summary>
            /// Copies metadata and value but not SlaveID, HelpText, WhoHasMe or subscribers.
            /// Readonly is assigned before Value, and the new object has no handlers yet, so
            /// copying the value notifies nobody.
            /// </summary>
            public Register(Register c)
            {
                AltName = c.AltName;
                Table = c.Table;
                Readonly = c.Readonly;
                Address = c.Address;
                Name = c.Name;
                Title = c.Title;
                Options = c.Options;
                MinValue = c.MinValue;
                MaxValue = c.MaxValue;
                Step = c.Step;
                Value = c.Value;
                WizardTab = c.WizardTab;
                NumberFormat = c.NumberFormat;
                WizardItemOrder = c.WizardItemOrder;
                Unit = c.Unit;
                Ratio = c.Ratio;
                RegisterType = c.RegisterType;
            }
            /// <summary>
            /// Immutable-by-use snapshot of a register change, carrying the name, value, slave id
            /// and address.
            /// </summary>
            public class RegisterChangedEventArgs : EventArgs
            {
                public override string ToString()
                {
                    return Name + " = " + Value.ToString();
                }

                /// <summary>
                /// Rebuilds the write command from the snapshot address and value, e.g. register 12
                /// with value 5 gives #R12=5.
                /// </summary>
                public string TextCommand
                {
                    get
                    {
                        return "#R" + Register.ToString() + "=" + Value.ToString();
                    }
                }
                public string ValueString
                {
                    get
                    {
                        return Value.ToString();
                    }
                }
                public string Name { get; set; }
                public ushort Value { get; set; }
                public ushort Register { get; set; }
                public byte SlaveID { get; set; }

                public RegisterChangedEventArgs(string name, ushort value, byte slaveid, ushort register)
                {
                    this.Name = name;
                    this.Value = value;
                    this.SlaveID = slaveid;
                    this.Register = register;
                }
                public RegisterChangedEventArgs(RegisterChangedEventArgs a)
                {
                    this.Name = a.Name;
                    this.Value = a.Value;
                    this.SlaveID = a.SlaveID;
                    this.Register = a.Register;
                }
            }
        }
        /// <summary>
        /// Named group of items read from the Collections or DataCollections XML lists.
        /// </summary>
        [Serializable]
        public class ConfigCollectionDescriptor
        {
            [XmlAttribute("Name")]
            public string Name { get; set; }

            /// <summary>
            /// The XML attribute is named Key but fills the Type property, which defaults to None
            /// when absent.
            /// </summary>
            [XmlAttribute("Key")]
            public Device.TableTypes Type { get; set; }

            [XmlArray("Items")]
            [XmlArrayItem("Item")]
            public List<Item> Items { get; set; }

            public ConfigCollectionDescriptor()
            {
                Items = new List<Item>();
                Name = "";
                Type = Device.TableTypes.None;
            }
            public override string ToString()
            {
                return Name;
            }
            /// <summary>
            /// One configurable entry that refers to registers either by comma-separated Addresses
            /// or by comma-separated Keys.
            /// </summary>
            public class Item
            {
                private List<Register> _Registers;
                [XmlAttribute("Name")]
                public string Name { get; set; }
                /// <summary>
                /// Registers is not read from XML and stays null until assigned; reading then
                /// returns 0, and writing does nothing. Otherwise reading returns the first
                /// register's value, and writing stores the value into every register in the list.
                /// </summary>
                [XmlIgnore]
                public ushort Value
                {
                    get
                    {
                        if (_Registers == null || _Registers.Count == 0)
                            return 0;
                        else
                            return _Registers[0].Value;
                    }
                    set
                    {
                        if (_Registers == null || _Registers.Count == 0)
                            return;
                        _Registers.ForEach(r => r.Value = value);
                    }
                }
                [XmlIgnore]
                public List<Register> Registers { get { return _Registers; } set { _Registers = value; } }
                /// <summary>
                /// True only when Addresses is empty and Keys is not, i.e. the item is resolved by
                /// name keys instead of addresses.
                /// </summary>
                [XmlIgnore]
                public bool HasKeys { get { return Addresses == "" && Keys != ""; } }
                /// <summary>
                /// Parses Addresses such as 10,11,12 into [10, 11, 12]; an empty string gives an
                /// empty list, and an entry that is not a number makes ushort.Parse throw.
                /// </summary>
                [XmlIgnore]
                public List<ushort> RegisterNumbers { get { if (Addresses == "") return new List<ushort>(); else return Addresses.Split(',').ToList().Select(ushort.Parse).ToList(); } }
                /// <summary>
                /// Splits Keys on commas; empty Keys yields a single empty string.
                /// </summary>
                [XmlIgnore]
                public List<string> RegisterKeys { get { return Keys.Split(',').ToList(); } }
                [XmlAttribute("Addresses")]
                public string Addresses { get; set; } = "";
                [XmlAttribute("Keys")]
                public string Keys { get; set; } = "";

                public Item()
                {
                    Name = "";
                    Addresses = "";
                }
                public override string ToString()
                {
                    return Name + ": " + Addresses;
                }
            }
        }
        #endregion
    }
}
