namespace VFP.Devices
{
    partial class Device_7432038_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as Command.
        /// </summary>
        internal static class Command
        {
            internal const int ExecuteFirmware = 0xCF;
            internal const int Return_MatchNetData = 0xD0;
            internal const int Return_SerialPortData = 0xD4;
            internal const int ReadMaskedFaultByte = 0xD6;
            internal const int ReadRTC = 0xD7;
            internal const int ReadSnapshotDataMacroDual = 0xDB;
            internal const int ReadStats = 0xDC;
            internal const int ReadSnapshotDataMacroPulse = 0xDE;
            internal const int ReadFaultWarningData = 0xDF;
            internal const int GetHardwareThermInfo = 0xE4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Errno.
        /// </summary>
        internal static class Errno
        {
            internal const int NO_ERROR = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Modules.
        /// </summary>
        internal static class Modules
        {
            internal const int PulsingModule = 0x43;
        }
    }
}
