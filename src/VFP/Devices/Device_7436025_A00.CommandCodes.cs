namespace VFP.Devices
{
    partial class Device_7436025_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusInstruction.
        /// </summary>
        internal static class AEBusInstruction
        {
            internal const int SYSTEM_STATISTICS_COMMAND = 0xDC;
            internal const int PIN_NUMBER_COMMAND = 0xDD;
            internal const int FAULTS_WARNINGS_COMMAND = 0xDF;
            internal const int THERMISTOR_COMMAND = 0xE4;
            internal const int CONFIG_COMMAND = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusReturnCode.
        /// </summary>
        internal static class AEBusReturnCode
        {
            internal const int NO_ERROR = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BusCommands.
        /// </summary>
        internal static class BusCommands
        {
            internal const int ETHERNET = 0xCC;
            internal const int SUBMENUMISC = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandType.
        /// </summary>
        internal static class CommandType
        {
            internal const int PowerAndFrequency = 0x76;
            internal const int Control = 0x77;
            internal const int ResetStatistics = 0x7E;
            internal const int RevisionNumbers = 0x82;
            internal const int ControlLoopOperation = 0x84;
            internal const int FrequencyTimeoutValue = 0x8A;
            internal const int Watchdog = 0x8B;
            internal const int AeBusTimeout = 0x8C;
            internal const int FrequencyMinimum = 0x90;
            internal const int FrequencyMaximum = 0x91;
            internal const int FrequencyStart = 0x92;
            internal const int FrequencyModeQuery = 0x94;
            internal const int SetpointRamping = 0x97;
            internal const int FrequencyAutoRetuning = 0x9E;
            internal const int FrequencyAutoRetuningTime = 0x9F;
            internal const int FrequencyAutoRetuningDelay = 0xA0;
            internal const int FrequencyFixed = 0xA1;
            internal const int ProcessStatus = 0xA2;
            internal const int NumberofFans = 0xA3;
            internal const int ExternalBias = 0xA8;
            internal const int PowerReadoutLimit = 0xA9;
            internal const int PowerReadoutLimitReflected = 0xAA;
            internal const int ExternalBiasLimit = 0xAB;
            internal const int PulsingParameters = 0xAC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DeviceVariables.
        /// </summary>
        internal static class DeviceVariables
        {
            internal const int PowerOff = 1;
            internal const int PowerOn = 2;
            internal const int RegulationMode = 3;
            internal const int ForwardPowerLimit = 4;
            internal const int ReflectedPowerLimit = 5;
            internal const int ExternalFeedbackLimit = 6;
            internal const int StoreVariables = 7;
            internal const int SetPoint = 8;
            internal const int MaximumExternalFeedbackValue = 9;
            internal const int ControlMode = 0x0E;
            internal const int RecipeConfigAttribute = 0x15;
            internal const int PulsingConfigAttribute = 0x1A;
            internal const int SelectActiveRecipe = 0x1C;
            internal const int RampConfigAttribute = 0x1F;
            internal const int CEXParameter = 0x20;
            internal const int ArcManagementParameters = 0x24;
            internal const int GetAdvancedAttributesN = 0xDB;
            internal const int GetLegacyPowerStatus = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ERROR.
        /// </summary>
        internal static class ERROR
        {
            internal const int NONE = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnStatus.
        /// </summary>
        internal static class ReturnStatus
        {
            internal const int SUCCESS = 0;
        }
    }
}
