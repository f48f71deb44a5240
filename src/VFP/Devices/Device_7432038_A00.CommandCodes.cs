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

        /// <summary>
        /// AE Bus codes of this device that its methods name as Subcommand_ADMIN_205.
        /// </summary>
        internal static class Subcommand_ADMIN_205
        {
            internal const int SUBCMD_RFBIAS_DRIVE_STATUS = 0x19;
            internal const int SUBCMD_SWEEP_LOG_CONTENTS = 0x1B;
            internal const int SUBCMD_GET_CEX_PHASE_OFFSET_NV = 0x1D;
            internal const int SUBCMD_GET_REFBIAS_CAL_VALUES = 0x1E;
            internal const int SUBCMD_GET_THERM_RESISTANCE = 0x20;
            internal const int SUBCMD_GET_THERM_DELTA_TEMP = 0x21;
            internal const int NV_DC_VOLT_OFFSET = 0x22;
            internal const int NV_DC_CURR_OFFSET = 0x23;
        }
    }
}
