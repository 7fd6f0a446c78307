using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RemoteHandler
{
	public class MessageDescriptor
	{
		public MessageFormat Message { get; set; }

		public string EncodedMessage
		{
			get
			{
				return EncodeMessage();
			}
			set
			{
				// Null characters and surrounding whitespace are stripped before Base64 decoding,
				// because Convert.FromBase64String rejects them.
				Message = DecodeMessage(value.Replace("\0", string.Empty).Trim());
			}
		}

		public MessageDescriptor()
		{
			Message = new MessageFormat();
		}

		private string EncodeMessage()
		{
			List<byte> ret = new List<byte>();

			// BitConverter uses the machine's byte order, so encode and decode only agree between
			// hosts of the same endianness. Example: ClientAddress 1 gives bytes 01 00 00 00 on
			// little-endian.
			ret.AddRange(BitConverter.GetBytes(Message.ClientAddress).ToList());
			ret.AddRange(BitConverter.GetBytes(Message.MessageCounter).ToList());
			ret.AddRange(BitConverter.GetBytes(Message.MessageType).ToList());
			ret.AddRange(BitConverter.GetBytes(Message.StartAddress).ToList());
			ret.AddRange(BitConverter.GetBytes(Message.ReplyLength).ToList());
			// Payload is appended as-is, so it must be set before encoding: a new MessageFormat
			// leaves it null.
			ret.AddRange(Message.Payload.ToList());

			return Convert.ToBase64String(ret.ToArray());
		}

		private MessageFormat DecodeMessage(string base64text)
		{
			MessageFormat ret = new MessageFormat();

			byte[] data = Convert.FromBase64String(base64text);

			// The header is a fixed 14 bytes: 4+4+2+2+2, in the same order EncodeMessage writes
			// it. Input shorter than 14 bytes throws IndexOutOfRangeException.
			ret.ClientAddress = BitConverter.ToUInt32(new byte[] { data[0], data[1], data[2], data[3] }, 0);
			ret.MessageCounter = BitConverter.ToUInt32(new byte[] { data[4], data[5], data[6], data[7] }, 0);
			ret.MessageType = BitConverter.ToUInt16(new byte[] { data[8], data[9] }, 0);
			ret.StartAddress = BitConverter.ToUInt16(new byte[] { data[10], data[11] }, 0);
			ret.ReplyLength = BitConverter.ToUInt16(new byte[] { data[12], data[13] }, 0);
			// Everything after the header is payload. A 14-byte message gives an empty payload,
			// not null.
			ret.Payload = new byte[data.Length - 14];
			for (int i = 14; i < data.Length; i++)
				ret.Payload[i - 14] = data[i];

			return ret;
		}

		public class MessageFormat
		{
			//Client Address: The 4-byte rover identifier to be set in device settings
			public UInt32 ClientAddress { get; set; } = 0;
			//Message Counter: a 4-byte value that is incremented with each message
			public UInt32 MessageCounter { get; set; } = 0;
			//Message Type: A 2-byte value indicating a read or write
			public UInt16 MessageType { get; set; } = 0;
			//Start Address: A 2-byte indicating the first register to analyze
			public UInt16 StartAddress { get; set; } = 0;
			//Reply Length: A 2-byte indicating how many registers are subject to the command
			public UInt16 ReplyLength { get; set; } = 0;
			//Payload: Extra information like values to write or subcommands
			public byte[] Payload { get; set; }
		}
	}
}
