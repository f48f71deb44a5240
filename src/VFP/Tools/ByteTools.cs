using System;

namespace VFP.Tools
{
    /// <summary>
    /// Conversions between AE Bus reply bytes and values: BCD digits, single bits and signed
    /// fixed-point numbers sent low byte first.
    /// </summary>
    public static class ByteTools
    {
        /// <summary>
        /// Reads one BCD byte as a number, for example 0x59 as 59.
        /// </summary>
        public static int BCDByteToInt(byte bcd)
        {
            return ((bcd >> 4) & 0x0F) * 10 + (bcd & 0x0F);
        }

        /// <summary>
        /// True when bit number bit (0 = least significant) of value is set.
        /// </summary>
        public static bool GetBit(byte value, int bit)
        {
            return ((value >> bit) & 0x01) == 0x01;
        }

        /// <summary>
        /// Reads a two's complement fixed-point number of integerBits + fractionBits bits, low
        /// byte first, from length bytes of data at offset. With 14 and 2, the bytes 0x05 0x00
        /// give 1.25 and 0xFC 0xFF give -1.
        /// </summary>
        public static double ByteArrayToFixedPoint(byte[] data, int offset, int length, int integerBits, int fractionBits)
        {
            int totalBits = integerBits + fractionBits;
            int byteCount = Math.Min(length, (totalBits + 7) / 8);
            long raw = 0;

            for (int i = 0; i < byteCount; i++)
            {
                raw |= (long)data[offset + i] << (8 * i);
            }

            // The top bit of the field is the sign.
            if (totalBits < 64 && (raw & (1L << (totalBits - 1))) != 0)
            {
                raw -= 1L << totalBits;
            }

            return raw / (double)(1L << fractionBits);
        }

        /// <summary>
        /// Writes value as a two's complement fixed-point number of integerBits + fractionBits
        /// bits, low byte first; the inverse of ByteArrayToFixedPoint. A value outside the range
        /// of the field throws an ArgumentOutOfRangeException.
        /// </summary>
        public static byte[] FixedPointToByteArray(double value, int integerBits, int fractionBits)
        {
            int totalBits = integerBits + fractionBits;
            long raw = (long)Math.Round(value * (1L << fractionBits));
            long min = -(1L << (totalBits - 1));
            long max = (1L << (totalBits - 1)) - 1;

            if (raw < min || raw > max)
            {
                throw new ArgumentOutOfRangeException(nameof(value));
            }

            byte[] bytes = new byte[(totalBits + 7) / 8];

            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(raw >> (8 * i));
            }

            return bytes;
        }
    }
}
