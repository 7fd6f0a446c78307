/*
 * Builds Modbus RTU request frames for function codes 3, 16 and 23, queues them on an RS485
 * channel, and decodes the replies that channel hands back through IRS485Response. An attached
 * LTCDevice supplies register ranges whose poll timers trigger FC3 reads. Decoded registers go
 * either to ModbusDataReceivedEvent subscribers or into the device's registers, and then to the
 * device's MessageParsed. Failed replies raise CommunicationStateChanged(true), and the next good
 * reply raises it with false.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.IO.Ports;

namespace RemoteHandler
{
    public class ModBus : IRS485Response
    {
        public delegate void ModbusDataReceivedEventDelegate(int startaddress, UInt16[] values);

        public virtual event ModbusDataReceivedEventDelegate ModbusDataReceivedEvent;

        public RS485 Channel { get; set; }
        


        public delegate void CommunicationStateDelegate(bool error);

        public virtual event CommunicationStateDelegate CommunicationStateChanged;

        /// <summary>
        /// Set by any missing or rejected reply. Together with the device's own CommunicationError
        /// flag, it decides whether the next good reply announces recovery.
        /// </summary>
        private bool _CommunicationError = false;

        private LTCDevice _Device;
        public LTCDevice Device
        {
            get
            {
                return _Device;
            }
            // Copies the device's SlaveID onto every range and register so that requests address
            // that slave. It also subscribes to each range's poll timer until RemoveDevice is
            // called.
            set
            {
                _Device = value;

                _Device.RegisterRanges.ForEach(r => 
                { 
                    r.SlaveID = _Device.SlaveID;
                    r.PollTimerElapsedEvent += new LTCDevice.RegisterRange.PollTimerElapsedEventDelegate(r_PollTimerElapsedEvent);
                });

                _Device.Registers.ForEach(r => { r.SlaveID = _Device.SlaveID; });
            }
        }

        public ModBus(RS485 channel)
        {
            Channel = channel;
        }

        public void Start()
        {
            if (_Device != null)
                _Device.RegisterRanges.ForEach(r => r.StartTimer());  
        }

        public void Stop()
        {
            if (_Device != null)
                _Device.RegisterRanges.ForEach(r => r.StopTimer()); 
        }

        public void Start(LTCDevice.RegisterRange.RangeTypes type)
        {
            if (_Device != null)
                _Device.RegisterRanges.Where(r => r.Type == type).ToList().ForEach(r => r.StartTimer());
        }

        public void Stop(LTCDevice.RegisterRange.RangeTypes type)
        {
            if (_Device != null)
                _Device.RegisterRanges.Where(r => r.Type == type).ToList().ForEach(r => r.StopTimer());
        }

        /// <summary>
        /// Stops the timers and unsubscribes before dropping the device, so no later tick queues a
        /// read for it.
        /// </summary>
        public void RemoveDevice()
		{
            if (_Device != null)
            {
                _Device.RegisterRanges.ForEach(r =>
                {
                    r.StopTimer();
                    r.PollTimerElapsedEvent -= new LTCDevice.RegisterRange.PollTimerElapsedEventDelegate(r_PollTimerElapsedEvent);
                });
            }
         
             _Device = null;

		}

        private void r_PollTimerElapsedEvent(LTCDevice.RegisterRange range)
        {
            if (!range.Poll)
                return;

            ReadRegisterRange(range.SlaveID, range);
        }

        public void ReadAllRange()
        {
            if (_Device != null)            
                _Device.RegisterRanges.ForEach(r => ReadRegisterRange(r.SlaveID, r));  
        }

        /// <summary>
        /// Addresses the request with the passed device's SlaveID, not the one stored on the range.
        /// </summary>
        public void ReadRegisterRange(LTCDevice device, LTCDevice.RegisterRange rr)
        {
            if (rr == null || device == null)
                return;

            ReadRegisterRange(device.SlaveID, rr);
        }


        public void ReadRegisterRange(byte slaveid, LTCDevice.RegisterRange rr)
        {
            if (rr == null || rr.Length == 0)
                return;

            SendFc3(slaveid, rr.Start, rr.Length);
    
        }

        /// <summary>
        /// Computes the standard Modbus CRC-16 (start 0xFFFF, reflected polynomial 0xA001) over
        /// every byte except the last two, which form the CRC slot. The low byte goes to CRC[0] and
        /// the high byte to CRC[1], the order in which Modbus transmits them. The same routine both
        /// signs outgoing frames and verifies replies.
        /// </summary>
        public static void GetCRC(byte[] message, ref byte[] CRC)
        {
            UInt16 CRCFull = 0xFFFF;
            char CRCLSB;
            int i = 0;
            for (i = 0; i < message.Length - 2;i++)
            {
                CRCFull = (UInt16)(CRCFull ^ message[i]);

                for (int j = 0; j < 8; j++)
                {
                    CRCLSB = (char)(CRCFull & 0x0001);
                    CRCFull = (UInt16)((CRCFull >> 1) & 0x7FFF);

                    if (CRCLSB == 1)
                        CRCFull = (UInt16)(CRCFull ^ 0xA001);
                }
            }
            CRC[1] = (byte)((CRCFull >> 8) & 0xFF);
            CRC[0] = (byte)(CRCFull & 0xFF);
        }

        /// <summary>
        /// Callers must write any payload beyond byte 5 before calling, because the CRC computed
        /// here covers it. For example, start 300 becomes 0x01, 0x2C in bytes 2 and 3.
        /// </summary>
        private void BuildMessage(byte address, byte type, UInt16 start, UInt16 registers, ref byte[] message)
        {
            byte[] CRC = new byte[2];

            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;
            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        /// <summary>
        /// Frames under two bytes fail before any CRC work, and an exception also yields false.
        /// </summary>
        public static bool CheckResponse(byte[] response)
        {
            try
            {
                if (response.Length < 2)
                    return false;

                //Perform a basic CRC check:
                byte[] CRC = new byte[2];
                GetCRC(response, ref CRC);
                if (CRC[0] == response[response.Length - 2] && CRC[1] == response[response.Length - 1])
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The slave ID is not used; only the attached device and this object are flagged.
        /// </summary>
        public void NoReponse(int slaveID)
        {
            if (_Device == null)
                return;

            _Device.CommunicationError = true;

            _CommunicationError = true;

            if (CommunicationStateChanged != null)
                CommunicationStateChanged(true);
        }

        /// <summary>
        /// The result tells the RS485 worker whether this request is done. False makes the worker
        /// resend the same frame, up to its retry limit.
        /// </summary>
        public bool ReponseReceived(byte[] response, int startaddress)
        {
            try
            {
                if (response.Length < 5)
                    return false;

                if (_Device == null)
                    return false;

                if (_Device.SlaveID != response[0])
                {
                    _CommunicationError = true;
                    if (CommunicationStateChanged != null)
                        CommunicationStateChanged(true);

                    return false;
                }


                // Five bytes is the length of a Modbus exception reply (address, function code
                // with its high bit set, exception code, CRC), so it counts as an error.
                if (response.Length == 5)
                {
                    _CommunicationError = true;
                    if (CommunicationStateChanged != null)
                        CommunicationStateChanged(true);

                    return false;
                }

                //Parse for write reply:
                if(response.Length == 8 && response[1] == 16)
                {
                    // An FC16 acknowledgement echoes the start address. A match is accepted
                    // without a CRC check, while a mismatching 8-byte reply falls through to
                    // register parsing.
                    UInt16 retstart = (UInt16)(response[2] * 256 + response[3]);

                    if(retstart == startaddress)
                    {
                        return true;
                    }
                }

                // Five bytes are overhead (address, function, byte count, two CRC bytes). A
                // 25-byte FC3 reply therefore gives (25 - 5) / 2 = 10 registers, read big-endian
                // from byte 3 onward.
                int regcount = Convert.ToInt32((response.Length - 5) / 2);
                UInt16[] responseV = new UInt16[regcount];


                if (!CheckResponse(response))
                {
                    return false;
                }

                for (int i = 0; i < regcount; i++)
                {
                    responseV[i] = response[2 * i + 3];
                    responseV[i] <<= 8;
                    responseV[i] += response[2 * i + 4];
                }

                // When any subscriber is attached, the PollValue of the device's registers is not
                // updated here.
                if (ModbusDataReceivedEvent != null)
                {
                    ModbusDataReceivedEvent(startaddress, responseV);
                }
                else
                {
                    for (int i = 0; i < regcount; i++)
                    {
                        if (_Device[startaddress + i] == null)
                            continue;

                        if (i < responseV.Length)
                        {
                            _Device[startaddress + i].PollValue = responseV[i];
                        }
                    }
                }

                _Device.MessageParsed(startaddress, responseV);

                // The first good reply after an error clears both flags and announces recovery,
                // but returns false. The worker therefore sends this request again, although its
                // data was already delivered.
                if (_Device.CommunicationError || _CommunicationError)
                {
                    _CommunicationError = false;
                    _Device.CommunicationError = false;

                    if (CommunicationStateChanged != null)
                        CommunicationStateChanged(false);

                    return false;
                }

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        public void SendFc16(byte address, UInt16 start, UInt16 registers, UInt16 values)
        {
            UInt16[] val = new UInt16[1];
            val[0]=values;
            SendFc16(address, start, registers, val);
        }

        public void SendFc16(byte address, UInt16 start, UInt16 registers, UInt16[] values)
        {
            // The frame holds seven header bytes (address, function, start, count, byte count),
            // two bytes per register, then the CRC: two registers give 9 + 4 = 13 bytes. values
            // must hold at least registers entries.
            byte[] message = new byte[9 +2* registers];

            message[6] = (byte)(registers * 2);    
            for(int i=0;i<registers;i++)
            {
                message[7+2*i] = (byte)(values[i]>>8);
                message[8 + 2 * i] = (byte)(values[i]);
            }            

            BuildMessage(address, 16, start, registers, ref message);
            // The worker drains the write queue before any reads, and the reply it waits for is
            // the 8-byte acknowledgement.
            Channel.AddWriteQ(new RS485.CommItem(message, 8, 20, this));
        }

        public void SendFc3(byte address, UInt16 start, UInt16 registers)
        {
            byte[] message = new byte[8];

            BuildMessage(address, 3, start, registers, ref message);
            // Reading n registers expects 5 + 2n reply bytes, for example 13 bytes for four
            // registers.
            Channel.AddReadQ(new RS485.CommItem(message, 5 + (2 * registers), 8,this));
        }

        /// <summary>
        /// The FC23 frame is 11 header bytes, then the write data, then the CRC, so three values
        /// give 19 bytes. It goes on the read queue, so pending writes are sent before it, and the
        /// reply carries readcount registers.
        /// </summary>
        public void ReadWriteMultipleRegisters(byte address, UInt16 readstart, UInt16 readcount, 
                                        UInt16 writestart, UInt16[] values)
        {
            byte[] CRC = new byte[2];
         
            UInt16 writecount = (UInt16)(values.Length);

            byte[] message = new byte[13 + 2 * writecount];

            message[0] = address;
            message[1] = 23;
            message[2] = (byte)(readstart >> 8);
            message[3] = (byte)readstart;
            message[4] = (byte)(readcount >> 8);
            message[5] = (byte)readcount;
            message[6] = (byte)(writestart >> 8);
            message[7] = (byte)writestart;
            message[8] = (byte)(writecount >> 8);
            message[9] = (byte)writecount;
            message[10] = (byte)(writecount * 2);

            for (int i = 0; i < writecount; i++)
            {
                message[11 + 2 * i] = (byte)(values[i] >> 8);
                message[12 + 2 * i] = (byte)values[i];
            }

            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];


            Channel.AddReadQ(new RS485.CommItem(message, 5 + (2 * readcount), 8, this));
        }
    }
}
