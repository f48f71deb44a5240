namespace VFP.Devices
{
    partial class Device_7434760_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBoolean.
        /// </summary>
        internal static class AEBoolean
        {
            internal const int FALSE = 0;
            internal const int TRUE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommands.
        /// </summary>
        internal static class AEBusCommands
        {
            internal const int BasicPulsing = 0x1A;
            internal const int Recipe = 0x1C;
            internal const int RampingParameters = 0x1F;
            internal const int CexControl = 0x20;
            internal const int ArcConfiguration = 0x24;
            internal const int CwOnly = 0x26;
            internal const int Watchdog = 0x27;
            internal const int AEBusTimeOut = 0x28;
            internal const int FrequencyBound = 0x2C;
            internal const int FrequencyBoundMax = 0x2D;
            internal const int TuningFrequencyStart = 0x2E;
            internal const int FrequencyMode = 0x30;
            internal const int DynamicModeFrequencyThreshold = 0x3A;
            internal const int StartTuneTimer = 0x3C;
            internal const int FixedFrequency = 0x3D;
            internal const int Reset = 0x42;
            internal const int SerialPort = 0x45;
            internal const int RTC = 0x46;
            internal const int Network = 0x47;
            internal const int DCBias = 0x50;
            internal const int Mask = 0x52;
            internal const int OutputLatch = 0x53;
            internal const int TruePower = 0x57;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommands.
        /// </summary>
        internal static class AECommands
        {
            internal const int SUB_COMMAND = 0x57;
            internal const int EEPROM_WRITE = 0x5A;
            internal const int LOOP_CONTROL_MODE = 0x5C;
            internal const int PULSE_FREQ = 0x5D;
            internal const int PULSE_DUTYCYCLE = 0x60;
            internal const int CUSTOMER_MEASUREMENT = 0x62;
            internal const int PIN_CHANGE = 0x63;
            internal const int BLOCK_READ = 0xBE;
            internal const int DIGITAL_SIGNATURE = 0xCC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BuiltInCommand.
        /// </summary>
        internal static class BuiltInCommand
        {
            internal const int Read_APP_Revision = 0xC6;
            internal const int Query_Arc_Cfg = 0xC7;
            internal const int Query_TCP_IP_Setting = 0xCC;
            internal const int ReadMemoryLocation = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Constants.
        /// </summary>
        internal static class Constants
        {
            internal const int RESPONSE_GOOD = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ControlCmd.
        /// </summary>
        internal static class ControlCmd
        {
            internal const int COLDPLATE_THERMISTOR_QUERY = 0xE4;
            internal const int EXPANDED_FREQ_CTRL = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DPOnOffState.
        /// </summary>
        internal static class DPOnOffState
        {
            internal const int Off = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ExpandedFrequencySubbus.
        /// </summary>
        internal static class ExpandedFrequencySubbus
        {
            internal const int FREQ_STEP_MIN_QUERY = 1;
            internal const int FREQ_STEP_MAX_QUERY = 2;
            internal const int STEP_UP_GAIN_QUERY = 3;
            internal const int STEP_DOWN_GAIN_QUERY = 4;
            internal const int GAMMA_THRESHOLD_HIGH_QUERY = 6;
            internal const int GAMMA_THRESHOLD_LOW_QUERY = 7;
            internal const int MAX_TUNING_COUNT_QUERY = 8;
            internal const int TUNING_PARAM_IGNITION_MODE_QUERY = 0x0F;
            internal const int CEX_LOCK_MODE_QUERY = 0x10;
            internal const int SWEEP_WINDOW_QUERY = 0x11;
            internal const int CEX_OUTPUT_MODE_QUERY = 0x14;
            internal const int SWEEP_TIME_MULT_QUERY = 0x16;
            internal const int GAMMA_GAIN_DEL_QUERY = 0x17;
            internal const int IMD_FILTER_FREQUENCY_QUERY = 0x2B;
            internal const int CEX_OUTPUT_PHASE_OFFSET_QUERY = 0x2C;
            internal const int USER_POWER_CORRECTION_COEFFICIENT_QUERY = 0x2D;
            internal const int POWER_LIMIT_MEM_MODE_QUERY = 0x31;
            internal const int TUNING_PARAM_MODE_QUERY = 0x33;
            internal const int TUNING_PARAM_MODE_RETURN_QUERY = 0x34;
            internal const int USER_FILTER_CONFIG_QUERY = 0x35;
            internal const int DUAL_PULSING_CONTROLS_QUERY = 0x36;
            internal const int FAST_DAQ_CATEGORY_DATA = 0x37;
            internal const int FAST_DAQ_RETRIEVE_STATUS_QUERY = 0x38;
            internal const int FAST_DAQ_RETRIEVE_DATA_QUERY = 0x39;
            internal const int POWER_EDGE_RAMP_TIME = 0x3A;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FrequencyState.
        /// </summary>
        internal static class FrequencyState
        {
            internal const int STARTUP = 0;
            internal const int ACTIVE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GammaThresholdState.
        /// </summary>
        internal static class GammaThresholdState
        {
            internal const int STATE_ONE = 1;
            internal const int STATE_ZERO = 2;
            internal const int INVALID_STATE = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ProtocolErrorLib.
        /// </summary>
        internal static class ProtocolErrorLib
        {
            internal const int E_SUCCESS = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseState.
        /// </summary>
        internal static class PulseState
        {
            internal const int OFF = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as QueryArcConfigSubCommand.
        /// </summary>
        internal static class QueryArcConfigSubCommand
        {
            internal const int ArcEventsRun = 1;
            internal const int ArcEventsSec = 2;
            internal const int SuppressionTime = 3;
            internal const int ReflectedPowerDetectionMode = 4;
            internal const int ExternalInput = 5;
            internal const int RFLatchState = 6;
            internal const int OutputSignalControl = 7;
            internal const int InitialDelay = 8;
            internal const int SetpointDelay = 9;
            internal const int NumberOfAttempts = 0x0A;
            internal const int ReflectionCoeffWindow = 0x0B;
            internal const int CumulativeArcEvents = 0x0C;
            internal const int GammaDetectionMode = 0x0D;
            internal const int ReflectedPowerThreshold = 0x0E;
            internal const int ReflectedThresholdDelay = 0x0F;
            internal const int LowReflectedPowerThreshold = 0x11;
            internal const int LowReflectedThresholdDelay = 0x12;
            internal const int SuppressionSetpoint = 0x13;
            internal const int SuppressionDwellTime = 0x14;
            internal const int SuppressionRampTime = 0x15;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as QueryTCPIPSetting.
        /// </summary>
        internal static class QueryTCPIPSetting
        {
            internal const int IP_Address = 0;
            internal const int Gateway_Address = 1;
            internal const int Subnet_Mask = 2;
            internal const int MAC_ID = 3;
            internal const int PHY_Status = 4;
            internal const int DHCP_ENABLE = 8;
            internal const int Read_Error_Warning_Key = 0x5C;
            internal const int DomainName = 0xC8;
            internal const int DNS_IP_Address = 0xCA;
            internal const int DNS_Cfg = 0xCB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReadMemoryLocationSubCommand.
        /// </summary>
        internal static class ReadMemoryLocationSubCommand
        {
            internal const int TuningLogData = 1;
            internal const int PerformanceMonitor = 4;
            internal const int Address = 5;
            internal const int Airflow = 8;
            internal const int LineVoltages = 9;
            internal const int UserCardSetpointInputGainOffset = 0x0C;
            internal const int UserCardForwardPowerGainOffset = 0x0D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReadSubCmd.
        /// </summary>
        internal static class ReadSubCmd
        {
            internal const int RevisionConfigFile2 = 0x10;
            internal const int RevisionComCardConfig1 = 0x11;
            internal const int RevisionComCardConfig2 = 0x12;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SubCommandIndex.
        /// </summary>
        internal static class SubCommandIndex
        {
            internal const int FAULT = 0;
            internal const int WARNING = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SweepLogConfiguration.
        /// </summary>
        internal static class SweepLogConfiguration
        {
            internal const int FreezeSweepLog = 0;
            internal const int EnableSingleShotMode = 1;
            internal const int ResetSweepLog = 2;
            internal const int EnableFrequencyChangeTrigger = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SweepTimeMultState.
        /// </summary>
        internal static class SweepTimeMultState
        {
            internal const int STATE_ONE = 1;
            internal const int STATE_ZERO = 2;
            internal const int INVALID_STATE = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SystemOperationState.
        /// </summary>
        internal static class SystemOperationState
        {
            internal const int STARTUP = 0;
            internal const int ACTIVE = 1;
        }
    }
}
