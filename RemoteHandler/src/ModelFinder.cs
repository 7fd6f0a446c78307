/*
 * Performs a single blocking Modbus FC3 read on its own serial port while being constructed, and
 * keeps the returned register block for inspection. The constructor builds the request, tries up
 * to three times, reads whatever bytes arrived, closes the port and parses them. ConnectionError
 * reports a port, write, timeout, length or CRC failure. Named properties read fixed offsets
 * within the block. Equals compares two blocks register by register, skips a fixed set of
 * addresses, and leaves the first difference in ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

using System.Linq;

namespace RemoteHandler
{
    public class ModelFinder
    {
        private ConnectionConfig _ConnectionConfig { get; set; }
        public bool ConnectionError { get; private set; }
        public string ErrorMessage { get; set; } = "";

        public SerialPort _Port;
         byte[] _Response;
        /// <summary>
        /// Stays null when parsing rejects the reply length, and every property then returns 0.
        /// </summary>
        ushort[] _Values;
         /// <summary>
         /// The register address of _Values[0]. Equals adds each offset to it to get the absolute
         /// address it checks against its skip list.
         /// </summary>
         int _StartAddress = 0;
         int _DataLength = 0;
        #region public get parameters
        public ushort WhoAmI
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;

                return _Values[1];
            }
        }
        public ushort Firmware
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;

                return _Values[2];
            }
        }
        public ushort Hardware
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;

                return _Values[3];
            }
        }

        /// <summary>
        /// Formats the high part, a dash, then the low part, for example 7-65538.
        /// </summary>
        public String SerialText
        {
            get
            {
                return SerialNumberHigh.ToString() + "-" + SerialNumberLow.ToString();
            }
        }
        /// <summary>
        /// Combines two registers into 32 bits, with offset 5 as the upper word: values 1 and 2
        /// give 65536 + 2 = 65538.
        /// </summary>
        public int SerialNumberLow
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;

                return (_Values[5] << 16) + Values[4];
            }
        }
        public ushort SerialNumberHigh
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;

                return _Values[6];
            }
        }
        public ushort ParameterSetID
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;

                return _Values[7];
            }
        }
        public ushort HardwareVersion
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;
                return _Values[3];
            }
        }
        public ushort FirmwareBuild
        {
            get
            {
                // Checks that the block actually reaches offset 46, so a shorter read returns 0
                // here.
                if (_Values == null || _Values.Length <= 46)
                    return 0;
                return _Values[46];
            }
        }
        public ushort MaxMotorCount
        {
            get
            {
                if (_Values == null || _Values.Length <= 22)
                    return 0;
                return _Values[22];
            }
        }
        public ushort VendorID
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;
                return _Values[8];
            }
        }
        public ushort VendorProductID
        {
            get
            {
                if (_Values == null || _Values.Length == 0)
                    return 0;
                return _Values[9];
            }
        }

        public ushort[] Values
        {
            get
            {
                return _Values;
            }
        }
        #endregion

        /// <summary>
        /// registers is the count read from start, and the expected reply is 5 + 2 × registers
        /// bytes; for example, 50 registers give 105 bytes. A failure before parsing leaves
        /// ConnectionError set and Values null.
        /// </summary>
        public ModelFinder(ConnectionConfig connectionconfig, byte address, ushort start, ushort registers)
        {
            ConnectionError = false;

            _ConnectionConfig = connectionconfig;
            _StartAddress = start;

            byte[] message = new byte[8];
            byte[] CRC = new byte[2];

            message[0] = address;
            message[1] = 3;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;
            ModBus.GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];

            int replylength = (5 + (2 * registers));

            if (!OpenPort())
            {
                ConnectionError = true;
                return;
            }

            // Each attempt resends the request. The loop ends early only once exactly replylength
            // bytes are waiting.
            for (int i = 0; i < 3; i++)
            {
                bool replyComplete = false;

                try
                {
                    _Port.Write(message, 0, message.Length);
                }
                catch (Exception)
                {
                    ConnectionError = true;
                    _Port.Close();
                    return;
                }

                int idlePolls = 0;

                int newBytes = 0, lastBytes = 0;

                // Waits up to 50 polls of 10 ms, and restarts the count whenever more bytes
                // arrive, so a slow reply that is still arriving is not cut off.
                while (idlePolls < (50))
                {
                    newBytes = _Port.BytesToRead;
                    if (newBytes == replylength)
                    {
                        replyComplete = true;
                        break;
                    }

                    if (newBytes > lastBytes)
                    {
                        lastBytes = newBytes;
                        idlePolls = 0;
                    }

                    idlePolls++;
                    Thread.Sleep(10);
                }

                if (replyComplete)
                {
                    break;
                }
            }

            // After all attempts, any bytes present are read even if the reply is incomplete, and
            // ParseMessage then rejects a wrong length. Only an empty buffer counts as no reply
            // here.
            if (_Port.BytesToRead == 0)
            {
                ConnectionError = true;
                _Port.Close();
                return;
            }

            _Response = new byte[_Port.BytesToRead];
            _Port.Read(_Response, 0, _Port.BytesToRead);
            _Port.DiscardInBuffer();
            _Port.DiscardOutBuffer();
            _Port.Close();
           
            ParseMessage(_Response, replylength);
        }

        /// <summary>
        /// Closes any port left open, then opens a fresh one from the configuration with 200 ms
        /// read and write timeouts. A failure sets ConnectionError and returns false.
        /// </summary>
        private bool OpenPort()
        {
            try
            {
                if (_Port != null && _Port.IsOpen)
                    _Port.Close();

                _Port = null;
                _Port = new SerialPort(_ConnectionConfig.Port);
                _Port.BaudRate = _ConnectionConfig.BaudRate;
                _Port.DataBits = _ConnectionConfig.DataBits;
                _Port.Handshake = _ConnectionConfig.Handshake;
                _Port.Parity = _ConnectionConfig.Parity;
                _Port.StopBits = _ConnectionConfig.StopBits;
                _Port.ReadTimeout = 200;
                _Port.WriteTimeout = 200;
                _Port.Open();

                return true;

            }
            catch (Exception)
            {
                ConnectionError = true;
                return false;
            }
        }

        private void ParseMessage(byte[] response, int replylength)
        {
            try
            {
                // A wrong length sets ConnectionError. A CRC failure leaves a zero-filled block
                // and also sets ConnectionError.
                if (response.Length != replylength)
                {
                    ConnectionError = true;
                    return;
                }

                _DataLength = Convert.ToInt32((response.Length - 5) / 2);
                _Values = new ushort[_DataLength];

                if (!ModBus.CheckResponse(response))
                {
                    ConnectionError = true;
                    return;
                }

                // Each register is two big-endian bytes following the address, function code and
                // byte count: 0x00, 0x64 at positions 3 and 4 give 100.
                for (int i = 0; i < (response.Length - 5) / 2; i++)
                {
                    _Values[i] = response[2 * i + 3];
                    _Values[i] <<= 8;
                    _Values[i] += response[2 * i + 4];
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Indexes by offset into the block, not by absolute register address; offset 0 is the
        /// register at the start address. It throws if no block was parsed or if the offset is past
        /// the block's end.
        /// </summary>
        public ushort this[int registeraddress]
        {
            get
            {
                return _Values[registeraddress];
            }
        }

        /// <summary>
        /// Accepts only another ModelFinder; anything else, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ModelFinder otherMf = obj as ModelFinder;

            if (otherMf == null) return false;

            return Equals(otherMf);
        }

        public bool Equals(ModelFinder other)
        {
            if (other == null)
            {
                return false;
            }

            // Optimization for a common success case.
            if (Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Registers at these absolute addresses are skipped. With a start of 100, that
            // excludes offsets 0, 2, 3 and 7.
            List<UInt16> readonlyreg = new List<UInt16>() { 100, 102, 103, 107, 148, 149 };

            // Iterates over this instance's length and reads other at the same offsets, so both
            // blocks should come from the same start address. If other has null Values, they are
            // unequal once a non-skipped register is reached.
            for (int i = 0; i < _DataLength; i++)
            {
                ushort reg = (ushort)(_StartAddress + i);

                if (readonlyreg.Contains(reg))
                    continue;

                if (other.Values == null)
                    return false;

                if (other[i] != this[i])
                {
                    // Only the first differing register is recorded. ErrorMessage is left
                    // unchanged when the blocks match.
                    ErrorMessage = "Register difference: [" + reg.ToString() + "]: " + this[i].ToString() + " / " + other[i].ToString();
                    return false;
                }
            }

            // Return true if the fields match:
            return true;
        }
    }
}
