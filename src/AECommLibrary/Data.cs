using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AECommLibrary
{
    /// <summary>
    /// Holds one bus command: its ID, optional sub-command and the data bytes to send, plus the
    /// reply.
    /// </summary>
    public partial class AEBusCmdData
    {
        // represents an empty set of command data (null command).
        public static readonly AEBusCmdData Empty;

        /// <summary>
        /// The AEBus Command ID
        /// </summary>
        public byte Command { get; set; }

        /// <summary>
        /// 0xFFFF means no sub-command, so 0xFFFF itself cannot be sent as a sub-command.
        /// </summary>
        private ushort subCmd = 0xFFFF;
        /// <summary>
        /// The AEBus Sub-Command ID.
        /// </summary>
        /// <remarks>
        /// Setting this value when its presently set, will update value!
        /// </remarks>
        public ushort SubCommand
        {
            get
            {
                return subCmd;
            }

            // When present, the sub-command takes the first two bytes of sendData. The old two
            // bytes are removed before the new value is inserted, so the data never holds two
            // sub-commands.
            set
            {
                // sets subcommand if it has one, otherwise ignores it
                if (SubCmdPresent)
                    sendData.RemoveRange(0, 2); // clear out old sub command
                subCmd = value;
                // BitConverter uses machine byte order, little-endian on Windows: 0x0102 is stored
                // as 0x02, 0x01.
                if (SubCmdPresent)
                    sendData.InsertRange(0, BitConverter.GetBytes(value));
            }
        }

        /// <summary>
        /// Is SubCommand set? (value is not 0xFFFF)
        /// </summary>
        public bool SubCmdPresent
        {
            get
            {
                return !(SubCommand == 0xFFFF);
            }
        }

        /// <summary>
        /// If a command was sent, the data that was sent 
        /// </summary>
        public byte[] SendData
        {
            get
            {
                return sendData.ToArray();
            }
        }

        /// <summary>
        /// The byte length of the data to be sent.
        /// </summary>
        public int SendDataLength
        {
            get
            {
                return sendData.Count;
            }
        }

        /// <summary>
        /// The byte length of the data received.
        /// </summary>
        public int ReceivedDataLength { get; internal set; }

        /// <summary>
        /// Once a send attempt is made, the data received back
        /// </summary>
        public byte[] ReceivedData { get; internal set; } = new byte[0];

        /// <summary>
        /// The CSR of the AEBus response
        /// </summary>
        public int CSR { get; set; }

        /// <summary>
        /// The elapsed time (in milliseconds) of a successful Send / Receive
        /// </summary>
        public long ElapsedMilliseconds { get; internal set; }

        /// <summary>
        /// Comamnd Data to be sent via. a CommEventArgs object
        /// </summary>
        /// <param name="_cmd">Command ID</param>
        public AEBusCmdData(byte _cmd)
        {            
            this.Command = _cmd;
        }

        /// <summary>
        /// Sets SubCommand before copying the data. The new list then replaces the bytes inserted
        /// by that setter, so the copied data keeps its single sub-command prefix.
        /// </summary>
        public AEBusCmdData(AEBusCmdData Previous)
        {            
            // Throws NullReferenceException when Previous is null.
            this.Command = Previous.Command;
            this.SubCommand = Previous.SubCommand;
            this.sendData =new System.Collections.Generic.List<byte>(Previous.sendData);
        }

        protected List<byte> sendData { get; set; } = new List<byte>();

        public void WriteByteArray(byte[] DataArray)
        {
            // All writes append after any sub-command prefix, in call order.
            sendData.AddRange(DataArray);
        }
        public void WriteString(string DataString)
        {
            // Only ASCII, one byte per character; characters outside ASCII become '?'.
            sendData.AddRange(Encoding.ASCII.GetBytes(DataString));
        }
        public void WriteByte(byte DataUByte)
        {
            sendData.Add(DataUByte);
        }
        public void WriteUShort(UInt16 DataUShort)
        {
            sendData.AddRange(BitConverter.GetBytes(DataUShort));
        }
        public void WriteUInt(UInt32 DataUInt)
        {
            sendData.AddRange(BitConverter.GetBytes(DataUInt));
        }
        public void WriteShort(Int16 DataShort)
        {
            sendData.AddRange(BitConverter.GetBytes(DataShort));
        }
        public void WriteInt(Int32 DataInt)
        {
            sendData.AddRange(BitConverter.GetBytes(DataInt));
        }
        public void WriteFloat(float DataFloat)
        {
            sendData.AddRange(BitConverter.GetBytes(DataFloat));
        }
        public void WriteBool(bool DataBool)
        {
            // Written as one byte, 1 for true and 0 for false.
            sendData.Add(Convert.ToByte(DataBool));
        }
        public void WriteZeroFiller(int length)
        {
            // A length of zero adds nothing; a negative length throws ArgumentOutOfRangeException.
            sendData.AddRange(Enumerable.Repeat<byte>(0x00, length));
        }

        // String Representation
        public override string ToString()
        {
            // Command and SubCommand are printed in decimal.
            if(SubCmdPresent)
                return string.Format("Cmd: {0} + SubCmd: {1}, Sent Bytes: {2}, Received Bytes: {3}", Command, SubCommand, SendDataLength, ReceivedDataLength);
            
            return string.Format("Cmd: {0}, Sent Bytes: {1}, Received Bytes: {2}", Command, SendDataLength, ReceivedDataLength);
        }
    }

    public class CommandEventArgs : EventArgs
    {
        /// <summary>
        /// The Command Data for the AEBus command sent over the bus.
        /// </summary>
        public AEBusCmdData CommandData { get; set; }

        /// <summary>
        /// Empty object constructor.
        /// </summary>
        public CommandEventArgs()
        {
        }
    }

    public class BadDisconnectEventArgs : EventArgs
    {
        public CommError Error { get; set; }
    }
}
