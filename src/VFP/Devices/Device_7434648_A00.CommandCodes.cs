namespace VFP.Devices
{
    partial class Device_7434648_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as CMD.
        /// </summary>
        internal static class CMD
        {
            internal const int CONFIGURE_SYSTEM = 0xCF;
            internal const int GET_MEASUREMENT_CORRECTION_FACTORS = 0xD0;
            internal const int GET_SERIAL_PARAMETERS = 0xD4;
            internal const int GET_MASKED_FAULT_CODE = 0xD6;
            internal const int GET_TIMESTAMP = 0xD7;
            internal const int GET_SNAPSHOT = 0xDB;
            internal const int GET_SYSTEM_STATISTICS = 0xDC;
            internal const int GET_EXTENDED_SNAPSHOT = 0xDE;
            internal const int GET_STATUS_CODE_LIST = 0xDF;
            internal const int GET_STATUS_VARIABLES = 0xE4;
            internal const int GRAPH = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Sub_CMD.
        /// </summary>
        internal static class Sub_CMD
        {
            internal const int GET_MIN_FREQUENCY_STEP = 1;
            internal const int GET_MAX_FREQUENCY_STEP = 2;
            internal const int GET_LOG_PAGE = 0x18;
            internal const int GET_RF_DRIVE_STATUS = 0x19;
            internal const int GET_SWEEP_LOG = 0x1B;
            internal const int GET_CEX_PHASE_OFFSET = 0x1D;
            internal const int GET_THERMISTOR_RESISTANCE_CORR = 0x20;
            internal const int GET_DC_IDENTIFICATION = 0x27;
            internal const int GET_CEX_OUTPUT_SCALE = 0x32;
            internal const int GET_CEX_PHASE_CALIBRATION = 0x33;
            internal const int GET_CALIBRATION_MODE = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as UnlockMode.
        /// </summary>
        internal static class UnlockMode
        {
            internal const int Unlocked = 4;
        }
    }
}
