/*
 * Deserialize checks each Intel-HEX record and stores its data bytes by absolute address in a
 * sorted map. ToImage then turns that map into one array that starts at the lowest address.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace IntelHexParser
{
    /// <summary>
    /// Reads Intel-HEX text into a flat image: the bytes in address order from the lowest address
    /// written to the highest, gaps filled with 0xFF (erased flash).
    /// </summary>
    public class Serializer
    {
        public byte[] Deserialize(string hexText)
        {
            var data = new SortedDictionary<long, byte>();
            long baseAddress = 0;

            // Each line is trimmed, so CRLF line ends work. Lines without a leading ':' are
            // skipped.
            foreach (string rawLine in hexText.Split('\n'))
            {
                string line = rawLine.Trim();
                if (!line.StartsWith(":"))
                    continue;

                byte[] record = new byte[(line.Length - 1) / 2];
                for (int i = 0; i < record.Length; i++)
                    record[i] = byte.Parse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber);

                // Byte count, address (2), type, data, checksum: all bytes sum to 0 modulo 256.
                int sum = 0;
                foreach (byte b in record) sum += b;
                // For example, ":00000001FF" gives [00,00,00,01,FF]: the length 5 equals 0+5, and
                // the sum 0x100 masked to 0xFF is 0, so the record passes.
                if (record.Length < 5 || record.Length != record[0] + 5 || (sum & 0xFF) != 0)
                    throw new FormatException("Bad Intel-HEX record: " + line);

                int address = (record[1] << 8) | record[2];
                switch (record[3])
                {
                    case 0x00:
                        for (int i = 0; i < record[0]; i++)
                            data[baseAddress + address + i] = record[4 + i];
                        break;
                    case 0x01:
                        // An end-of-file record stops parsing, so any lines after it are ignored.
                        return ToImage(data);
                    case 0x02:
                        // A type 02 base of 0x1000 becomes 0x10000, and a type 04 base of 0x0001
                        // also becomes 0x10000. Record types not listed here are silently ignored.
                        baseAddress = ((record[4] << 8) | record[5]) * 16L;
                        break;
                    case 0x04:
                        baseAddress = (long)((record[4] << 8) | record[5]) << 16;
                        break;
                }
            }
            return ToImage(data);
        }

        private static byte[] ToImage(SortedDictionary<long, byte> data)
        {
            if (data.Count == 0)
                return new byte[0];

            long first = 0, last = 0;
            foreach (long a in data.Keys) { first = a; break; }
            foreach (long a in data.Keys) last = a;

            // For bytes at 0x100 and 0x103 the image is 4 bytes long, and 0x101 and 0x102 stay
            // 0xFF.
            byte[] image = new byte[last - first + 1];
            for (int i = 0; i < image.Length; i++) image[i] = 0xFF;
            foreach (KeyValuePair<long, byte> b in data)
                image[b.Key - first] = b.Value;
            return image;
        }
    }
}
