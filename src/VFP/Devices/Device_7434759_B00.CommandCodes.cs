namespace VFP.Devices
{
    partial class Device_7434759_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as CmdIDs.
        /// </summary>
        internal static class CmdIDs
        {
            internal const int FASTDAQ_WRITE = 0x76;
            internal const int FASTDAQ_READ = 0xF8;
            internal const int PULSESYNC_READ = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQ.
        /// </summary>
        internal static class FastDAQ
        {
            internal static class SubCommands
            {
                internal const int RAW_VARIABLES = 0x37;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SubCommands.
        /// </summary>
        internal static class SubCommands
        {
            internal const int PULSESYNC_DATA_GET = 0xAE;
        }
    }
}
