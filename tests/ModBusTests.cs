/*
 * Checks ModBus framing and the cloud message encoding with no serial line. CRCs are computed and
 * verified, a read reply is parsed into a small inline register map, and a MessageDescriptor is
 * encoded and decoded again. WithCrc lets each test write a frame with two trailing placeholder
 * bytes, which it fills with the CRC.
 */
using System;
using RemoteHandler;
using Xunit;

namespace Tests
{
    public class ModBusTests
    {
        /// <summary>
        /// Two registers at 100 and 101 in one range, just enough for a two-register read reply.
        /// </summary>
        const string Map = @"<LTCDevice Map=""-1"" WhoAmI=""0"" ParameterSetID=""11"" Name=""LTC"" SlaveID=""1"">
  <Registers>
    <Register Table=""SelfDescriptor"" Name=""WhoAmI"" Address=""100"" />
    <Register Table=""SelfDescriptor"" Name=""FirmwareVersion"" Address=""101"" />
  </Registers>
  <RegisterRanges><Range Name=""SelfDescriptor"" Type=""Information"" Start=""100"" Length=""2"" /></RegisterRanges>
</LTCDevice>";

        static byte[] WithCrc(params byte[] frame)
        {
            var crc = new byte[2];
            ModBus.GetCRC(frame, ref crc);
            // crc[0] goes in the second-to-last byte and crc[1] in the last.
            frame[frame.Length - 2] = crc[0];
            frame[frame.Length - 1] = crc[1];
            return frame;
        }

        [Fact]
        public void CrcIsModbusLowByteFirst()
        {
            // Read holding registers 0..1 of slave 1: the well-known frame 01 03 00 00 00 01 84 0A.
            var frame = WithCrc(1, 3, 0, 0, 0, 1, 0, 0);
            Assert.Equal(new byte[] { 0x84, 0x0A }, new[] { frame[6], frame[7] });
            Assert.True(ModBus.CheckResponse(frame));
            // Flipping one bit of a byte makes the stored CRC no longer match.
            frame[3] ^= 1;
            Assert.False(ModBus.CheckResponse(frame));
        }

        [Fact]
        public void ReadReplyIsParsedIntoRegistersAndBadFramesAreRefused()
        {
            var device = LTCDevice.Open(Map);
            // No channel is needed, because replies are fed straight to ReponseReceived.
            var modbus = new ModBus(null) { Device = device };

            // Slave 1, function 3 and 4 data bytes, 0x12 0x34 and 0x00 0x05, read from 100, fill
            // registers 100 and 101.
            Assert.True(modbus.ReponseReceived(WithCrc(1, 3, 4, 0x12, 0x34, 0x00, 0x05, 0, 0), 100));
            Assert.Equal(0x1234, (int)device[100].Value);
            Assert.Equal(5, (int)device[101].Value);

            Assert.False(modbus.ReponseReceived(WithCrc(2, 3, 2, 0, 9, 0, 0), 100));   // other slave
            var corrupt = WithCrc(1, 3, 2, 0, 9, 0, 0);
            // Changes a data byte after the CRC was set, so the check fails; the last assert shows
            // a refused frame writes nothing.
            corrupt[4] = 8;
            Assert.False(modbus.ReponseReceived(corrupt, 100));
            Assert.Equal(0x1234, (int)device[100].Value);
        }

        [Fact]
        public void CloudMessageRoundTripKeepsHeaderAndPayload()
        {
            var sent = new MessageDescriptor();
            sent.Message.ClientAddress = 7;
            sent.Message.MessageCounter = 42;
            sent.Message.MessageType = CloudExtensionRS485.MessageTypeRead;
            sent.Message.StartAddress = 100;
            sent.Message.ReplyLength = 10;
            sent.Message.Payload = new byte[] { 1, 3, 0, 100, 0, 10, 0x44, 0x12 };

            // A trailing NUL is appended to the encoded text, and decoding still gives back the
            // same header fields and payload.
            var received = new MessageDescriptor { EncodedMessage = sent.EncodedMessage + "\0" };

            Assert.Equal(42u, received.Message.MessageCounter);
            Assert.Equal((ushort)100, received.Message.StartAddress);
            Assert.Equal((ushort)10, received.Message.ReplyLength);
            Assert.Equal(sent.Message.Payload, received.Message.Payload);
        }
    }
}
