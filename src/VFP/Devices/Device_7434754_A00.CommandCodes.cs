namespace VFP.Devices
{
    partial class Device_7434754_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as Command.
        /// </summary>
        internal static class Command
        {
            internal const int FREQUENCY_TUNING_MINIMUM_FREQUENCY = 0x90;
            internal const int FREQUENCY_TUNING_MAXIMUM_FREQUENCY = 0x91;
            internal const int FREQUENCY_TUNING_TUNE_START_FREQUENCY = 0x92;
            internal const int FREQUENCY_TUNING_RETUNING_THRESHOLD = 0x9E;
            internal const int CONFIG_CHECK_PULSING = 0xAC;
            internal const int POWER_SUPPLY_MONITORING = 0xCF;
            internal const int DETAILED_WARNINGS_FAULTS = 0xDF;
            internal const int TEMPERATURE = 0xE4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RFGenerator.
        /// </summary>
        internal static class RFGenerator
        {
            internal const int RFG_OK = 0;
        }
    }
}
