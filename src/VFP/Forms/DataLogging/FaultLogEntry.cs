/*
 * Decodes one 14-byte fault log record into a fault code, a timestamp and an AC-on time, and keeps
 * the raw bytes next to them. Both constructors copy the bytes into RawData and then call
 * ParseData, which subclasses can override.
 */
using System;
using System.Collections.Generic;
using VFP.Tools;

namespace VFP.Forms.DataLogging
{
    public class FaultLogEntry
    {
        public byte[] RawData { get; protected set; }
        public DateTime Timestamp { get; protected set; }
        public ushort FaultCode { get; protected set; }
        public uint ACOnTime { get; protected set; }

        public FaultLogEntry(List<byte> _rawData)
        {
            this.RawData = _rawData.ToArray();
            this.ParseData();
        }

        /// <summary>
        /// GetRange throws unless at least 14 bytes start at startIndex.
        /// </summary>
        public FaultLogEntry(List<byte> logData, int startIndex)
        {
            this.RawData = new byte[14];
            this.RawData = logData.GetRange(startIndex, 14).ToArray();
            this.ParseData();
        }

        /// <summary>
        /// Needs at least 14 bytes in RawData. Byte 6 is skipped, and an impossible date throws
        /// from the DateTime constructor.
        /// </summary>
        protected virtual void ParseData()
        {
            this.FaultCode = BitConverter.ToUInt16(this.RawData, 0);
            // Byte 2 is scaled by 10 into milliseconds, so a decoded 45 gives 450 ms.
            int mSec = ByteTools.BCDByteToInt(this.RawData[2]) * 10;
            int sec = ByteTools.BCDByteToInt(this.RawData[3]);
            int min = ByteTools.BCDByteToInt(this.RawData[4]);
            int hour = ByteTools.BCDByteToInt(this.RawData[5]);
            int day = ByteTools.BCDByteToInt(this.RawData[7]);
            int month = ByteTools.BCDByteToInt(this.RawData[8]);
            int year = ByteTools.BCDByteToInt(this.RawData[9]);
            // The year byte is counted from 2000, so a decoded 23 gives 2023.
            this.Timestamp = new DateTime(year + 2000, month, day, hour, min, sec, mSec);
            this.ACOnTime = BitConverter.ToUInt32(this.RawData, 10);
        }
    }
}
