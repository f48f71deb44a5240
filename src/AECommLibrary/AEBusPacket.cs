using System;
using System.Collections.Generic;
using System.IO;

namespace AECommLibrary
{
    /// <summary>
    /// One AE Bus frame: a header byte (bus address in the upper five bits, data length in the
    /// lower three), the command byte, a length byte when the data is longer than six bytes
    /// (the header then holds 7), the data and a checksum (XOR of every byte before it).
    /// A reply carries the CSR as its first data byte, followed by the data that was read.
    /// </summary>
    public static class AEBusPacket
    {
        /// <summary>
        /// The largest data length that a frame can hold.
        /// </summary>
        public const int MaxDataLength = 255;

        /// <summary>
        /// Builds the frame for a command.
        /// </summary>
        public static byte[] Build(byte address, byte command, byte[] data)
        {
            if (data == null)
                data = new byte[0];
            if (data.Length > MaxDataLength)
                throw new ArgumentException("AE Bus data is limited to " + MaxDataLength + " bytes.");

            List<byte> frame = new List<byte>(data.Length + 4);
            bool longLength = data.Length > 6;
            frame.Add((byte)((address << 3) | (longLength ? 7 : data.Length)));
            frame.Add(command);
            if (longLength)
                frame.Add((byte)data.Length);
            frame.AddRange(data);
            frame.Add(Checksum(frame, frame.Count));
            return frame.ToArray();
        }

        /// <summary>
        /// XOR of the first count bytes.
        /// </summary>
        public static byte Checksum(IList<byte> bytes, int count)
        {
            byte sum = 0;
            for (int i = 0; i < count; i++)
                sum ^= bytes[i];
            return sum;
        }

        /// <summary>
        /// Splits a whole frame into its parts; returns 0 or a <see cref="CommError"/> value.
        /// </summary>
        public static int Parse(byte[] frame, out byte address, out byte command, out byte[] data)
        {
            address = 0;
            command = 0;
            data = new byte[0];
            if (frame == null || frame.Length < 3)
                return (int)CommError.BadReply;

            int length = frame[0] & 0x07;
            int start = 2;
            if (length == 7)
            {
                length = frame[2];
                start = 3;
            }
            if (frame.Length != start + length + 1)
                return (int)CommError.BadReply;
            if (Checksum(frame, frame.Length - 1) != frame[frame.Length - 1])
                return (int)CommError.BadChecksum;

            address = (byte)(frame[0] >> 3);
            command = frame[1];
            data = new byte[length];
            Array.Copy(frame, start, data, 0, length);
            return 0;
        }

        /// <summary>
        /// Reads one whole frame from a stream, using the header to know its length. The stream's
        /// read time-out applies to each read.
        /// </summary>
        public static byte[] Read(Stream stream)
        {
            byte[] head = ReadExactly(stream, 2);
            int length = head[0] & 0x07;
            List<byte> frame = new List<byte>(head);
            if (length == 7)
            {
                byte[] lengthByte = ReadExactly(stream, 1);
                frame.Add(lengthByte[0]);
                length = lengthByte[0];
            }
            frame.AddRange(ReadExactly(stream, length + 1));
            return frame.ToArray();
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0)
                    throw new EndOfStreamException("The AE Bus link was closed.");
                done += n;
            }
            return buffer;
        }
    }
}
