namespace VFP.Devices
{
    partial class Device_7434741_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as Constants.
        /// </summary>
        internal static class Constants
        {
            internal static class CUSTOM_LOGGING_SUBCOMMAND
            {
                internal const int TUNING_LOG = 1;
                internal const int PERFORMANCE_MONITOR_GET_STATISTICS = 4;
                internal const int MEMORY_VALUE = 5;
                internal const int MEASURE_AIR_FLOW = 8;
            }
            internal static class Commands
            {
                internal const int PULSE_FREQUENCY = 0xC1;
                internal const int PULSE_DUTY_CYCLE = 0xC4;
                internal const int SOFT_VERSION_REV = 0xC6;
                internal const int ARC_CFG = 0xC7;
                internal const int NETWORK = 0xCC;
                internal const int CUSTOM_LOGGING = 0xCF;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as HardwareCommInterface.
        /// </summary>
        internal static class HardwareCommInterface
        {
            internal static class CommInterfaceResult
            {
                internal const int SUCCESS = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPCommands.
        /// </summary>
        internal static class VFPCommands
        {
            internal const int TEST = 0xAC;
            internal const int TEST_2 = 0xAD;
            internal const int TEST_EXT_DAC_STATE = 0xAE;
            internal const int TEST_USER_CARD_UTILITY = 0xB4;
            internal const int TEST_SPI_BUS_ADC_UTILITY = 0xB5;
            internal const int TEST_INTERNAL_MEASUREMENTS = 0xB6;
            internal const int TEST_USER_CARD_UTILITY_OUTPUT_LATCH = 0xB7;
            internal const int CONTROL_LOOP_RECIPE = 0xBC;
            internal const int RECIPE_REQUEST = 0xBD;
            internal const int EEPROM = 0xBE;
            internal const int CONTROL_LOOP = 0xC0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPTestSubCmds.
        /// </summary>
        internal static class VFPTestSubCmds
        {
            internal const int PULSE_SLAVE_DUTY_CYCLE = 0x0B;
            internal const int PULSE_SYNC_ON_TO_OFF_DELAY = 0x0C;
            internal const int PULSE_SYNC_OFF_TO_ON_DELAY = 0x0D;
            internal const int MIN_PULSING_FREQUENCY = 0x0E;
            internal const int MAX_PULSING_FREQUENCY = 0x0F;
            internal const int MIN_DUTY_CYCLE = 0x10;
            internal const int MAX_DUTY_CYCLE = 0x11;
            internal const int PULSE_SYNC_INPUT_FAULT_TIMEOUT = 0x12;
        }
    }
}
