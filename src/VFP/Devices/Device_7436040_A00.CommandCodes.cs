namespace VFP.Devices
{
    partial class Device_7436040_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommResult.
        /// </summary>
        internal static class AECommResult
        {
            internal const int NO_ERROR = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommands.
        /// </summary>
        internal static class AECommands
        {
            internal const int ARC_CONFIGURATION = 0x24;
            internal const int WATCHDOG_TIMER = 0x27;
            internal const int AE_BUS_TIME_OUT = 0x28;
            internal const int MINIMUM_TUNING_FREQUENCY = 0x2C;
            internal const int MAXIMUM_TUNING_FREQUENCY = 0x2D;
            internal const int TUNING_START_FREQUENCY = 0x2E;
            internal const int FREQUENCY_TUNING_MODE = 0x30;
            internal const int RF_OUTPUT_FREQUENCY_STEP_SIZE = 0x3D;
            internal const int RESET = 0x42;
            internal const int SERIAL_COMMUNICATION_CONFIGURATION = 0x45;
            internal const int RTC_TIME_AND_DATE = 0x46;
            internal const int ETHERNET_NETWORK = 0x47;
            internal const int DAC_STATE = 0x50;
            internal const int MASKED_FAULT_CONFIGURATION = 0x52;
            internal const int UC_OUTPUT_LED = 0x53;
            internal const int CORTEX_DMA_ADDRESS = 0x57;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DefaultParams.
        /// </summary>
        internal static class DefaultParams
        {
            internal static class PulseSyncCommandType
            {
                internal const int MASTER_SLAVE_MODE = 1;
                internal const int PULSE_SYNC_OUTPUT = 2;
                internal const int PULSE_SYNC_INPUT_DELAY = 4;
                internal const int PULSE_SYNC_OUTPUT_MODE = 0x0A;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LoggingIndex.
        /// </summary>
        internal static class LoggingIndex
        {
            internal const int Internal = 0;
            internal const int Communication = 1;
        }
    }
}

namespace VFP
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Hardware.
    /// </summary>
    internal static class Hardware
    {
        internal static class CommStatus
        {
            internal const int STATUS_OK = 0;
        }
    }
}
