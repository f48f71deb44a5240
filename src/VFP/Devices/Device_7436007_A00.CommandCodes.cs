namespace VFP.Devices
{
    partial class Device_7436007_A00
    {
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
