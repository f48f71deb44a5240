namespace VFP.Forms.DataLogging
{
    using System;
    using System.Collections.Generic;
    using VFP.Tools;

    public class DataLogEntry
    {
        /// <summary>
        ///  Index of the first log byte in a data log reply; the bytes before it are the reply header.
        /// </summary>
        public const int CalculatedDataIndexStart = 6;

        /// <summary>
        ///  Gets or protected sets the raw data for the log entry.
        /// </summary>
        public byte[] RawData { get; protected set; }

        /// <summary>
        ///  Gets or protected sets the timestamp for the data log entry
        /// </summary>
        public DateTime Timestamp
        {
            get;
            protected set;
        }

        /// <summary>
        ///  Gets or protected sets the source parameter for the data log entry
        /// </summary>
        public byte SourceParameter
        {
            get;
            protected set;
        }

        /// <summary>
        ///  Gets or protected sets the command for the data log entry
        /// </summary>
        public byte Command
        {
            get;
            protected set;
        }

        /// <summary>
        ///  Gets or protected sets the send data associated with the data log entry
        /// </summary>
        public byte[] SendData
        {
            get;
            protected set;
        }

        /// <summary>
        ///  Gets or protected sets the received data associated with the data log entry
        /// </summary>
        public byte[] RecieveData
        {
            get;
            protected set;
        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="DataLogEntry"/> class.
        /// </summary>
        /// <param name="_rawData">List of raw bytes representing the data entry.</param>
        public DataLogEntry(List<byte> _rawData)
        {
            // The list is copied into an array, so changing the caller's list later does not alter
            // RawData.
            this.RawData = _rawData.ToArray();

            ParseData();
        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="DataLogEntry"/> class.
        /// </summary>
        /// <param name="logData">Array of bytes representing all of the data log</param>
        /// <param name="startIndex">Start index for this entry</param>
        /// <param name="entrySize">Size of this entry</param>
        public DataLogEntry(List<byte> logData, int startIndex, int entrySize)
        {
            this.RawData = new byte[entrySize];
            // GetRange throws if startIndex plus entrySize runs past the end of logData.
            this.RawData = logData.GetRange(startIndex, entrySize).ToArray();

            ParseData();
        }

        /// <summary>
        ///  Parses the raw data log entry into data
        /// </summary>
        protected virtual void ParseData()
        {
            // Each field is read as a BCD byte. Byte 1 counts tens of milliseconds, so a BCD 45
            // gives 450 ms. Bytes 0 and 5 are not read.
            int milliseconds = ByteTools.BCDByteToInt(RawData[1]) * 10;
            int second = ByteTools.BCDByteToInt(RawData[2]);
            int minute = ByteTools.BCDByteToInt(RawData[3]);
            int hour = ByteTools.BCDByteToInt(RawData[4]);
            int day = ByteTools.BCDByteToInt(RawData[6]);
            int month = ByteTools.BCDByteToInt(RawData[7]);
            int year = ByteTools.BCDByteToInt(RawData[8]);

            // The year byte counts from 2000. Out-of-range BCD values make the DateTime
            // constructor throw.
            this.Timestamp = new DateTime(year + 2000, month, day, hour, minute, second, milliseconds);

            this.SourceParameter = RawData[9];
            this.Command = RawData[10];

            Byte numSendBytes = RawData[11];
            this.SendData = new Byte[numSendBytes];

            // The byte layout has variable length. With 3 send bytes, the send data is at bytes 12
            // to 14, the receive count at byte 15, and the receive data starts at byte 16.
            Array.Copy(RawData, 12, this.SendData, 0, numSendBytes);

            Byte numReceiveBytes = RawData[12 + numSendBytes];
            this.RecieveData = new Byte[numReceiveBytes];

            // A count byte larger than the remaining data makes Array.Copy throw.
            Array.Copy(RawData, 13 + numSendBytes, this.RecieveData, 0, numReceiveBytes);
        }
    }
}
