/*
 * Links device register models to a Modbus master over an RS485 channel, which is either direct or
 * cloud-extended. Setting a register logs a ">>" line and writes it with function 16. A received
 * change logs a "<<" line. It also reads and writes whole named register tables and starts and
 * stops polling. The channel is built first and handed to ModBus, and the public data and state
 * events forward to that ModBus instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RemoteHandler
{
    public class CommunicationHandler
    {
        private ModBus _Modbus;
        private bool _Enabled = false;
        private bool _ConfigPollEnabled = false;


        public delegate void CommunicationLogEventDelegate(string logText);
        public virtual event CommunicationLogEventDelegate CommunicationLogEvent;


        public event ModBus.ModbusDataReceivedEventDelegate ModbusDataReceivedEvent
        {
            add
            {
                this._Modbus.ModbusDataReceivedEvent += value;
            }
            remove
            {
                this._Modbus.ModbusDataReceivedEvent -= value;
            }
        }


        public event ModBus.CommunicationStateDelegate CommunicationStateChange
        {
            add
            {
                this._Modbus.CommunicationStateChanged += value;
            }
            remove
            {
                this._Modbus.CommunicationStateChanged -= value;
            }
        }

        public ConnectionConfig ConnectionConfig { get; set; }
        public RS485 Channel { get; set; }
        /// <summary>
        /// The channel queue is cleared after either change, starting or stopping.
        /// </summary>
        public bool Enabled { get { return _Enabled; } set { _Enabled = value; if (value) _Modbus.Start(); else _Modbus.Stop(); Channel.ClearQueue(); } }
        public bool ConfigPollEnabled
        {
            get { return _ConfigPollEnabled; }
            set
            {
                // Configuration and Control ranges are switched together, and the field is updated
                // only after both calls return.
                if (value)
                {
                    _Modbus.Start(LTCDevice.RegisterRange.RangeTypes.Configuration);
                    _Modbus.Start(LTCDevice.RegisterRange.RangeTypes.Control);
                }
                else
                {
                    _Modbus.Stop(LTCDevice.RegisterRange.RangeTypes.Configuration);
                    _Modbus.Stop(LTCDevice.RegisterRange.RangeTypes.Control);
                }
                this._ConfigPollEnabled = value;
            }

        }


        /// <summary>
        /// Picks the channel from the flag argument and does not read the config's CloudConnect
        /// setting, which the other constructor uses.
        /// </summary>
        public CommunicationHandler(ConnectionConfig connectionconfig, bool iscloudConnect)
        {
            this.ConnectionConfig = connectionconfig;
            if (iscloudConnect)
            {
                this.Channel = new CloudExtensionRS485(this.ConnectionConfig);
            }
            else
            {
                this.Channel = new RS485(this.ConnectionConfig);
            }
            this._Modbus = new ModBus(this.Channel);

        }
        public CommunicationHandler(ConnectionConfig connectionconfig)
        {
            this.ConnectionConfig = connectionconfig;
            if (!connectionconfig.CloudConnect)
            {
                this.Channel = new RS485(this.ConnectionConfig);
            }
            else
            {
                this.Channel = new CloudExtensionRS485(this.ConnectionConfig);
            }
            this._Modbus = new ModBus(this.Channel);
        }

        public void Close()
        {
            this.Enabled = false;
            this.RemoveDevice();
            this.Channel.Close();
        }


        public void AddDevice(LTCDevice device)
        {
            // Each register gets two handlers: RegisterSetted drives writes to the device, while
            // RegisterChanged only produces log lines.
            device.Registers.ForEach((r) => r.RegisterSetted += this.RegisterSettedEvent);
            device.Registers.ForEach((r) => r.RegisterChanged += this.R_RegisterChanged);
            this._Modbus.Device = device;
        }

        private void R_RegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            // A change of register 12 named "Temp" to 5 logs "<< Temp[12]=5".
            if (this.CommunicationLogEvent != null) this.CommunicationLogEvent.Invoke("<< " + e.Name + "[" + e.Register.ToString() + "]=" + e.Value.ToString());
        }

        public void RemoveDevice()
        {
            // The null check lets this run when no device was added, as Close calls it
            // unconditionally.
            if (this._Modbus.Device != null) this._Modbus.Device.Registers.ForEach((r) => r.RegisterSetted -= this.RegisterSettedEvent);
            this._Modbus.RemoveDevice();
        }


        public void RegisterSettedEvent(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            if (this.CommunicationLogEvent != null) this.CommunicationLogEvent.Invoke(">> " + e.Name + "[" + e.Register.ToString() + "]=" + e.Value.ToString());
            // The write uses the slave ID carried in the event, not the device held by ModBus, and
            // sends a single-register function 16 request.
            this.WriteRegister(e.SlaveID, e.Register, e.Value);
        }

        public void ReadTable(LTCDevice device, string tablename)
        {
            this._Modbus.ReadRegisterRange(device, device.GetRange(tablename));
        }

        public void WriteTable(Device device, string table)
        {
            // First throws if no range has this name, and a zero-length range writes nothing.
            LTCDevice.RegisterRange range = device.LTCDevice.RegisterRanges.First((r) => r.Name == table);
            if (range.Length == 0) return;
            List<LTCDevice.Register> registers = device.LTCDevice.Registers.Where((r) => r.Table == table).ToList();
            registers.Sort((r1,r2)=>r1.Address.CompareTo(r2.Address));
            List<ushort> values = new List<ushort>();
            // Builds one value per address in the range. An address matched by exactly one
            // register takes that register's value parsed as ushort. Gaps, and addresses claimed
            // by several registers, become 0. ushort.Parse throws on negative, fractional or
            // above-65535 values.
            for (int j = range.Start; j < range.Start + range.Length; j++)
            {
                if (registers.Count((r) => r.Address == j) == 1)
                {
                    LTCDevice.Register register = registers.First((r) => r.Address == j);
                    values.Add(ushort.Parse(device[register.FullName].Value.ToString()));
                }
                else
                {
                    values.Add(0);
                }
            }
            // Splits the values into blocks of at most 30. For example, 45 values give iter 2,
            // with blocks of 30 and 15. Exactly 60 give iter 3, and the empty third block is
            // skipped by the count check.
            int iter = (values.Count / 30) + 1;
            for (int i = 0; i < iter; i++)
            {
                List<ushort> datas = values.Skip(i * 30).Take(30).ToList();
                // Blocks are offset from range.Start, where the collected values begin.
                if (datas.Count > 0) this.WriteTable(device.LTCDevice, (ushort)(range.Start + (i * 30)), datas);
            }
        }

        public void WriteTable(LTCDevice device, ushort start, List<ushort> values)
        {
            // Sends all values as one function 16 request, so the table overload above is what
            // keeps each call to 30 registers.
            this._Modbus.SendFc16(device.SlaveID, start, (ushort)values.Count, values.ToArray());
        }

        public void WriteRegister(LTCDevice device, ushort start, ushort values)
        {
            this._Modbus.SendFc16(device.SlaveID, start, (ushort)1, values);
        }

        public void WriteRegister(byte slaveid, ushort start, ushort values)
        {
            this._Modbus.SendFc16(slaveid, start, (ushort)1, values);
        }

        public void ReadWriteMultipleRegisters(byte address, ushort readstart, ushort readcount, ushort writestart, ushort[] values)
        {
            this._Modbus.ReadWriteMultipleRegisters(address, readstart, readcount, writestart, values);
        }
        public void RefreshAll()
        {
            // Pending channel traffic is cleared before ModBus is asked to read every range.
            this._Modbus.Channel.ClearQueue();
            this._Modbus.ReadAllRange();
        }
    }
}
