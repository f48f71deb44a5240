namespace VFP.Devices
{
    partial class Device_7436007_A00
    {
        /// <summary>
        /// Results of Comm.Execute that this device compares under these names.
        /// </summary>
        internal static class CommReturns
        {
            internal const int RETURN_OK = 0;
        }

        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int UserCard_RF_PWR_ON = 0;
        internal const int UserCard_SETPOINT_STATUS = 0;
        internal const int UserCard_BIAS_PWR_REG = 1;
        internal const int UserCard_OVERTEMP2_VOLINFO2_DROP_FAULT = 1;
        internal const int UserCard_AC_ON_OUTPUT = 2;
        internal const int UserCard_FWD_LOAD_REG = 2;
        internal const int UserCard_CEX_LOCK = 3;
        internal const int UserCard_RF_ON_STATUS = 4;

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            internal const int COMM_GET_EXTENDED_COMM_CONFIG = 0xCC;
            internal const int COMM_GET_SET_TECH_PARAM = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PacketCommands.
        /// </summary>
        internal static class PacketCommands
        {
            internal const int ClearFaults = 0x77;
            internal const int ResetStatistics = 0x7E;
            internal const int ReadConfigFileInfo = 0x82;
            internal const int ReadFirmwareNumber = 0x82;
            internal const int CexPhaseOffset = 0x84;
            internal const int GetTuningTimeout = 0x8A;
            internal const int WatchdogTimerSettings = 0x8B;
            internal const int AEBusCmdIncompleteTimeout = 0x8C;
            internal const int GetMinimumTuningFrequency = 0x90;
            internal const int GetMaximumTuningFrequency = 0x91;
            internal const int GetTuningStartFrequency = 0x92;
            internal const int FrequencyMode = 0x94;
            internal const int SetpointRampMode = 0x97;
            internal const int RetuningThreshold = 0x9E;
            internal const int TuningTime = 0x9F;
            internal const int TuningDelay = 0xA0;
            internal const int FixedFrequency = 0xA1;
            internal const int ProcessStatus = 0xA2;
            internal const int FanInfo = 0xA3;
            internal const int ExternalFeedback = 0xA8;
            internal const int UserPowerLimit = 0xA9;
            internal const int UserReflectedLimit = 0xAA;
            internal const int UserExternalFeedbackLimit = 0xAB;
            internal const int PulseMasterSlave = 0xAC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Status.
        /// </summary>
        internal static class Status
        {
            internal const int OK = 0;
        }
    }
}

namespace VFP.Forms.Technical.PerformanceMonitor
{
    /// <summary>
    /// Sub-commands of the technical parameter command 0xCF that Device_7436007_A00 reads.
    /// </summary>
    internal static class TechSubcommands
    {
        internal const int PERFORMANCE_MONITOR_STATISTICS = 4;
        internal const int READ_WRITE_MEMORY_ADDRESS = 5;
        internal const int AIR_FLOW = 8;
        internal const int AC_LINE_VOLTAGES = 9;
        internal const int USER_CARD_SETPOINT_INPUT_GAIN_OFFSET = 12;
        internal const int USER_CARD_FORWARD_POWER_GAIN_OFFSET = 13;
        internal const int USER_CARD_REFLECTED_POWER_GAIN_OFFSET = 14;
        internal const int USER_CARD_DELIVERED_POWER_GAIN_OFFSET = 15;
        internal const int USER_CARD_DC_BIAS_INPUT_GAIN_OFFSET = 17;
        internal const int LOGGING_ENABLE_PARAMETER = 21;
        internal const int LOGGING_EVENT_CONFIG = 22;
        internal const int COMMUNICATION_INTERFACE_CONTROL = 23;
        internal const int READ_LOG_PARAMETER = 24;
        internal const int RF_DRIVE_STATUS = 25;
        internal const int READ_SWEEP_LOG = 27;
        internal const int CEX_PHASE_OFFSET = 29;
        internal const int RF_BIAS_DAC_CAL_VALUES = 30;
        internal const int THERMISTOR_RESISTANCE_CORRECTION = 32;
    }
}

namespace VFP.Forms.Technical
{
    /// <summary>
    /// Read/write flag word of the technical parameter command 0xCF.
    /// </summary>
    internal static class TechnicalReadWriteInterface
    {
        internal const int Read = 0;
    }
}
