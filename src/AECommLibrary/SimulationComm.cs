// Stand-in for a generator: the library's simulated unit. It needs no hardware and answers AE Bus
// frames in process, as the unit set up by its settings (firmware number, revision, PIN) would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AECommLibrary
{
    /// <summary>
    /// The simulated unit. It answers the identification commands from its settings, keeps what
    /// set commands write and returns it to the matching reads (the same command with the start
    /// of the data written, or the read paired with the set command), and answers any other read
    /// with zero bytes.
    /// </summary>
    public class SimulationComm : AEBusComm
    {
        #region Constants

        /// <summary> Command 130: firmware part number (no data: the main application's). </summary>
        public const byte CMD_FIRMWARE_NUMBER = 130;

        /// <summary> Command 198: firmware revision (no data: the main application's). </summary>
        public const byte CMD_REVISION_NUMBER = 198;

        /// <summary> Command 221: PIN, the data is the 16-bit section number. </summary>
        public const byte CMD_PIN_NUMBER = 221;

        /// <summary>
        /// Command 99: sets the PIN; the data ends with the PIN in 32 bytes, after the type 0x100 plus
        /// the section, or the section alone, or nothing, as the device classes send it.
        /// </summary>
        public const byte CMD_SET_PIN = 99;

        /// <summary>
        /// The number of data bytes answered to a read that nothing was written for: whole 8-byte
        /// records, as the device classes read such replies in 2-, 4- and 8-byte steps.
        /// </summary>
        public const int ReplyLength = (AEBusPacket.MaxDataLength - 1) / 8 * 8;

        /// <summary>
        /// The number of data bytes answered to the configuration checksum read (command 248,
        /// sub-command 227) that nothing was written for: the 16-byte MD5, as every device class
        /// copies the whole reply into a 16-byte buffer and a longer reply throws.
        /// </summary>
        public const int CheckSumLength = 16;

        /// <summary>
        /// Set commands and the reads that report what they set, as the device classes pair them
        /// (e.g. the setpoint is set by 8 and read by 164; parameters set by 118 are read by 248
        /// with the same sub-command).
        /// </summary>
        private static readonly Dictionary<byte, byte> readOfSet = new Dictionary<byte, byte>
        {
            { 3, 154 }, { 4, 169 }, { 5, 170 }, { 6, 171 }, { 8, 164 }, { 14, 155 },
            { 38, 138 }, { 39, 139 }, { 40, 140 }, { 44, 144 }, { 45, 145 }, { 46, 146 },
            { 48, 148 }, { 58, 158 }, { 60, 160 }, { 61, 161 }, { 69, 212 }, { 70, 215 },
            { 80, 174 }, { 118, 248 }, { 21, 188 }, { 71, 204 }, { 98, 208 }
        };

        /// <summary>
        /// Set commands whose data starts with a selector (or with none), and the read with its own
        /// selector that reports what they set: memory written by 0x57 sub-command 2 is read by 0xCF
        /// sub-command 5, whose request is the data written up to the value; the active recipe set
        /// by 28 is read by 189 with 1; the loop mode set by 92 is read by 192 with 0xC0; DHCP, set by
        /// 71 with 5, is read by 204 with 8; the statistics pulse mask time set by 118 sub-command 73
        /// with 1 (state 1) or 2 (state 0) is read by 248 sub-command 73 with 1 and 3 (requested)
        /// and 2 and 4 (actual).
        /// </summary>
        private static readonly Tuple<byte, byte[], byte, byte[]>[] readOfSelectorSet =
        {
            Tuple.Create((byte)0x57, new byte[] { 2, 0 }, (byte)0xCF, new byte[] { 5, 0 }),
            Tuple.Create((byte)28, new byte[0], (byte)189, new byte[] { 1 }),
            Tuple.Create((byte)92, new byte[0], (byte)192, new byte[] { 0xC0 }),
            Tuple.Create((byte)71, new byte[] { 5 }, (byte)204, new byte[] { 8 }),
            Tuple.Create((byte)118, new byte[] { 73, 0, 1, 0 }, (byte)248, new byte[] { 73, 0, 2, 0 }),
            Tuple.Create((byte)118, new byte[] { 73, 0, 2, 0 }, (byte)248, new byte[] { 73, 0, 3, 0 }),
            Tuple.Create((byte)118, new byte[] { 73, 0, 2, 0 }, (byte)248, new byte[] { 73, 0, 4, 0 })
        };

        #endregion

        #region Fields

        private bool connected;

        /// <summary>
        /// Every command with data that the unit received, by command, newest last.
        /// </summary>
        private readonly Dictionary<byte, List<byte[]>> written = new Dictionary<byte, List<byte[]>>();

        #endregion

        #region Properties

        /// <summary> The firmware part number that the unit reports. </summary>
        public string FirmwareNumber { get; set; }

        /// <summary> The firmware revision that the unit reports. </summary>
        public string RevisionNumber { get; set; }

        /// <summary> The PIN that the unit reports. </summary>
        public string PIN { get; set; } = new string('0', 31);

        /// <summary> True between Connect and Close. </summary>
        public override bool IsConnected
        {
            get { return connected; }
        }

        /// <summary> e.g. "Simulation 7434665 B00". </summary>
        public override string CommDetail
        {
            get { return "Simulation " + FirmwareNumber + " " + RevisionNumber; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The unit's answer to one command: the CSR (always 0) and the data read.
        /// </summary>
        public byte[] Answer(byte command, byte[] data)
        {
            byte[] answer;
            lock (written)
            {
                answer = Identification(command, data) ?? Stored(command, data)
                    ?? new byte[command == 248 && data.Take(2).SequenceEqual(new byte[] { 227, 0 }) ? CheckSumLength : ReplyLength];

                if (data.Length > 0)
                {
                    Keep(command, data);
                    byte read;
                    if (readOfSet.TryGetValue(command, out read))
                        Keep(read, data);
                    foreach (Tuple<byte, byte[], byte, byte[]> set in readOfSelectorSet)
                        if (set.Item1 == command && data.Length > set.Item2.Length && data.Take(set.Item2.Length).SequenceEqual(set.Item2))
                            Keep(set.Item3, set.Item4.Concat(data.Skip(set.Item2.Length)).ToArray());
                }
            }

            byte[] reply = new byte[answer.Length + 1];
            Array.Copy(answer, 0, reply, 1, answer.Length);
            return reply;
        }

        #endregion

        #region Protected Methods

        /// <summary> Nothing to open. </summary>
        protected override int Open()
        {
            connected = true;
            return 0;
        }

        /// <summary> Nothing to release. </summary>
        protected override void CloseLink()
        {
            connected = false;
        }

        /// <summary>
        /// Checks the frame as a unit would and answers it with a reply frame.
        /// </summary>
        protected override int Transfer(byte[] frame, out byte[] reply)
        {
            byte address, command;
            byte[] data;
            reply = null;
            int result = AEBusPacket.Parse(frame, out address, out command, out data);
            if (result != 0)
                return (int)CommError.Timeout;

            reply = AEBusPacket.Build(address, command, Answer(command, data));
            return 0;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The answer to an identification read, or null for other commands.
        /// </summary>
        private byte[] Identification(byte command, byte[] data)
        {
            if (command == CMD_FIRMWARE_NUMBER && data.Length == 0)
                return Encoding.ASCII.GetBytes(FirmwareNumber ?? string.Empty);
            if (command == CMD_REVISION_NUMBER && data.Length == 0)
                return Encoding.ASCII.GetBytes(RevisionNumber ?? string.Empty);
            if (command == CMD_SET_PIN && data.Length >= 32)
                PIN = Encoding.ASCII.GetString(data, data.Length - 32, 32).TrimEnd('\0');
            if (command == CMD_PIN_NUMBER && data.Length == 2)
            {
                byte[] pin = new byte[32];
                byte[] text = Encoding.ASCII.GetBytes(PIN ?? string.Empty);
                Array.Copy(text, pin, Math.Min(text.Length, pin.Length));
                return pin;
            }
            return null;
        }

        /// <summary>
        /// Keeps the data of a command, newest last.
        /// </summary>
        private void Keep(byte command, byte[] data)
        {
            List<byte[]> list;
            if (!written.TryGetValue(command, out list))
                written[command] = list = new List<byte[]>();
            list.RemoveAll(d => d.SequenceEqual(data));
            list.Add(data);
        }

        /// <summary>
        /// For a read whose data is the start of a command written before (the selector, with the
        /// value after it), the rest of what was written, padded with zeros; else null.
        /// </summary>
        private byte[] Stored(byte command, byte[] data)
        {
            List<byte[]> list;
            if (!written.TryGetValue(command, out list))
                return null;

            for (int i = list.Count - 1; i >= 0; i--)
            {
                byte[] previous = list[i];
                if (previous.Length > data.Length && previous.Take(data.Length).SequenceEqual(data))
                {
                    byte[] answer = new byte[ReplyLength];
                    Array.Copy(previous, data.Length, answer, 0, Math.Min(ReplyLength, previous.Length - data.Length));
                    return answer;
                }
            }
            return null;
        }

        #endregion
    }
}
