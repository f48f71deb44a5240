namespace VFP.Devices
{
    partial class Device_7434762_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as Device_7434618_A01_Server.
        /// </summary>
        internal static class Device_7434618_A01_Server
        {
            internal static class subcmd_index_F2B
            {
                internal const int FASTDAQ_RAW_VARIABLES = 0x37;
                internal const int SYNC_PULSE_PULSE_PARAMS_OUTPUT_DELAY_TIMES = 0x41;
                internal const int PULSE_SYNCHRONIZED_STATISTICS_DATA = 0xAE;
            }
        }
    }
}
