namespace VFP.Devices
{
    partial class Device_7434649_G00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommStatus.
        /// </summary>
        internal static class AEBusCommStatus
        {
            internal const int OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEColdplateTemperature.
        /// </summary>
        internal static class AEColdplateTemperature
        {
            internal const int Get = 0;
            internal const int GetDCColdplateTemperature = 1;
            internal const int GetRFColdplateTemperature = 2;
            internal const int GetAmbientThermistorTemperature = 3;
            internal const int GetHeatedThermistorTemperature = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AESystemStats.
        /// </summary>
        internal static class AESystemStats
        {
            internal const int GetStats = 0;
            internal const int GetFaultStats = 1;
            internal const int GetWarningStats = 2;
            internal const int GetMaxColdplateTemp = 3;
            internal const int GetDefinition = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AFAutoStability.
        /// </summary>
        internal static class AFAutoStability
        {
            internal const int Mode = 1;
            internal const int StartDelay = 2;
            internal const int EnterThreshold = 3;
            internal const int ExitThreshold = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AlarmsWarnings.
        /// </summary>
        internal static class AlarmsWarnings
        {
            internal const int GetFaultListFull = 1;
            internal const int GetWarningListFull = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Classifications.
        /// </summary>
        internal static class Classifications
        {
            internal const int RUN_TIME_STATISTICS = 0xDC;
            internal const int ALARMS_WARNINGS = 0xDF;
            internal const int ALARM_FOLDBACK_THERMISTOR_TEMPERATURE = 0xE4;
            internal const int Low_Level_Adjustment = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommCommand.
        /// </summary>
        internal static class CommCommand
        {
            internal const int RECIPE_READ = 0xBC;
            internal const int RECIPE_STATUS = 0xBD;
            internal const int EEPROM = 0xBE;
            internal const int CONTROL_LOOP_MODE = 0xC0;
            internal const int PULSE_FREQUENCY = 0xC1;
            internal const int PULSE_DUTY_CYCLE = 0xC4;
            internal const int FIRMWARE_REV = 0xC6;
            internal const int ARC_STATS = 0xC7;
            internal const int NETWORK_CONFIG = 0xCC;
            internal const int DEBUG = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EVENT_CONFIG_ACTION.
        /// </summary>
        internal static class EVENT_CONFIG_ACTION
        {
            internal const int READ_EVENT_LIST = 0;
            internal const int READ_CONFIG = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FrequencyStepMode.
        /// </summary>
        internal static class FrequencyStepMode
        {
            internal const int GetMinimum = 1;
            internal const int GetMaximum = 2;
            internal const int GetStepUpGain = 3;
            internal const int GetStepDownGain = 4;
            internal const int GetGammaThresholdHigh = 6;
            internal const int GetGammaThresholdLow = 7;
            internal const int GetTuningLoopMaxCount = 8;
            internal const int GetIgnitionMode = 0x0F;
            internal const int GetCEXLockMode = 0x10;
            internal const int GetScanStepSize = 0x11;
            internal const int GetCEXOutputMode = 0x14;
            internal const int GetGammaMode = 0x15;
            internal const int GetTuningStepTime = 0x16;
            internal const int GetGainRepetitionTime = 0x17;
            internal const int GetIMDFilterFrequency = 0x2B;
            internal const int GetCexOutputPhaseOffset = 0x2C;
            internal const int GetUserPowerCorrectionCoefficient = 0x2D;
            internal const int GetAutoStability = 0x2F;
            internal const int GetUserReadbackFilterConfig = 0x35;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LOGGING_EVENTS.
        /// </summary>
        internal static class LOGGING_EVENTS
        {
            internal const int END_OF_CYCLE = 0xFF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LOGGING_TYPE.
        /// </summary>
        internal static class LOGGING_TYPE
        {
            internal const int INTERNAL = 0;
            internal const int COMMUNICATION = 1;
        }
    }
}
