namespace VFP.Devices
{
    partial class Device_7434672_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AENetMode.
        /// </summary>
        internal static class AENetMode
        {
            internal const int Network = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AESerialMode.
        /// </summary>
        internal static class AESerialMode
        {
            internal const int Serial = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CexCommands.
        /// </summary>
        internal static class CexCommands
        {
            internal const int READ = 0x84;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            internal const int CMD_GET_RTC = 0xD7;
            internal const int CMD_GENERIC = 0xDB;
            internal const int CMD_GET_STATISTICS = 0xDC;
            internal const int CMD_GET_PART_NUMBER = 0xDD;
            internal const int CMD_GET_SNAPSHOT = 0xDE;
            internal const int CMD_GET_ERROR_WARN_LIST = 0xDF;
            internal const int CMD_GET_THERMISTOR_TEMPERATURE = 0xE4;
            internal const int CMD_FREQ_STEP_MIN_MAX = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DeviceCommAddr.
        /// </summary>
        internal static class DeviceCommAddr
        {
            internal const int RETUNING_THRESHOLD = 0x3A;
            internal const int FREQUENCY = 0x3D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FanCommands.
        /// </summary>
        internal static class FanCommands
        {
            internal const int READ = 0xA3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastIgnitionParams.
        /// </summary>
        internal static class FastIgnitionParams
        {
            internal const int STEP_TIME = 3;
            internal const int MIN_FREQ_STEP = 4;
            internal const int MAX_FREQ_STEP = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FirmwareCommands.
        /// </summary>
        internal static class FirmwareCommands
        {
            internal const int READ = 0x82;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FrequencyCommands.
        /// </summary>
        internal static class FrequencyCommands
        {
            internal const int FREQUENCY_RAMP_TIME = 0x5D;
            internal const int FREQ_TUNING_MASK_TIME = 0x5E;
            internal const int CONFIGURABLE_IGNITION_PARAM = 0x6F;
            internal const int WRITE = 0x76;
            internal const int MIN_RW = 0x90;
            internal const int MAX_RW = 0x91;
            internal const int TUNE_START_FREQ = 0x92;
            internal const int MODE_CMD_R = 0x94;
            internal const int RAMP_PARAMS_R = 0x97;
            internal const int RETUNE_THRESHOLD_RW = 0x9E;
            internal const int ISTUNING_READ = 0x9F;
            internal const int TUNE_DELAY = 0xA0;
            internal const int FIXED_FREQ_RW = 0xA1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FrequencyStateType.
        /// </summary>
        internal static class FrequencyStateType
        {
            internal const int AEPulsing_Off = 0;
            internal const int AEPulsing_On = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GeneralCommands.
        /// </summary>
        internal static class GeneralCommands
        {
            internal const int SETPOINT_CHANGE_MASK_TIME = 0x75;
            internal const int WRITE = 0x76;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GenericCommands.
        /// </summary>
        internal static class GenericCommands
        {
            internal const int CMD_GEN_GET_SNAPSHOT = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LogSettingParamType.
        /// </summary>
        internal static class LogSettingParamType
        {
            internal const int XLOG_PARAM_TYPE_ENABLE_CONFIG = 0;
            internal const int XLOG_PARAM_TYPE_EVENT_DATA_RESET = 1;
            internal const int XLOG_PARAM_TYPE_RESTORE_DEFAULT_CONFIG = 2;
            internal const int XLOG_PARAM_TYPE_MEMORY_MODE = 3;
            internal const int XLOG_PARAM_TYPE_MEMORY_BUFFER_MODE = 4;
            internal const int XLOG_PARAM_TYPE_PROC_STATUS_MASK = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseParameterStatesType.
        /// </summary>
        internal static class PulseParameterStatesType
        {
            internal const int AEPulsing_AllStates = 0;
            internal const int AEPulsing_On = 1;
            internal const int AEPulsing_Off = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingCommands.
        /// </summary>
        internal static class PulsingCommands
        {
            internal const int WRITE = 0x76;
            internal const int RAMP_TIME = 0x7E;
            internal const int FREQUENCY_DUTY_CYCLE_COMBO = 0x7F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ResultCode.
        /// </summary>
        internal static class ResultCode
        {
            internal const int ResCode_Error = -1;
            internal const int ResCode_OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsCommands.
        /// </summary>
        internal static class StatisticsCommands
        {
            internal const int STATISTICS = 0x7E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatusCommands.
        /// </summary>
        internal static class StatusCommands
        {
            internal const int CLEAR_FAULTS = 0x77;
            internal const int PROC_STATUS_R = 0xA2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SweepLogDebugCommandType.
        /// </summary>
        internal static class SweepLogDebugCommandType
        {
            internal const int SWEEP_LOG_DEBUG_COMMAND_FREEZE_UNFREEZE = 0;
            internal const int SWEEP_LOG_DEBUG_COMMAND_SINGLE_SHOT_CONFIG = 1;
            internal const int SWEEP_LOG_DEBUG_COMMAND_RESET_BUFFER = 2;
            internal const int SWEEP_LOG_DEBUG_COMMAND_FREQ_CHANGE_TRIG_CONFIG = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TCPIP_ConfigurationCTRLEnum.
        /// </summary>
        internal static class TCPIP_ConfigurationCTRLEnum
        {
            internal const int AEPS_Net_ConfigIPMode = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TCPIP_ConfigurationEnum.
        /// </summary>
        internal static class TCPIP_ConfigurationEnum
        {
            internal const int AEPS_Net_IpAddr = 0;
            internal const int AEPS_Net_Gateway = 1;
            internal const int AEPS_Net_Mask = 2;
            internal const int AEPS_Net_DHCPEnable = 5;
            internal const int AEPS_Net_ConfigCtrl = 0x38;
            internal const int AEPS_Net_DomainName = 0xC8;
            internal const int AEPS_Net_DNSIpAddr = 0xCA;
            internal const int AEPS_Net_DNSConfig = 0xCB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuningTimeoutCommands.
        /// </summary>
        internal static class TuningTimeoutCommands
        {
            internal const int READ = 0x8A;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as User.
        /// </summary>
        internal static class User
        {
            internal const int FAST_IGNITION = 0x4C;
            internal const int PULSE_MEASUREMENT_DELAYS = 0x4D;
            internal const int GAMMA_AVG_MASK_MODE = 0x51;
            internal const int STATISTICS_ACQ_MODE = 0x56;
            internal const int WRITE = 0x76;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as WatchdogCommands.
        /// </summary>
        internal static class WatchdogCommands
        {
            internal const int READ = 0x8B;
            internal const int AEBUSTIMEOUT_READ = 0x8C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as XTTypes.
        /// </summary>
        internal static class XTTypes
        {
            internal const int AEPulsing_InternalLogging = 0;
            internal const int AEPulsing_CommunicationLogging = 1;
        }
    }
}
