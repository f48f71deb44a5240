namespace VFP.Devices
{
    partial class Device_7434757_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusControlCommands.
        /// </summary>
        internal static class AEBusControlCommands
        {
            internal const int SYSTEM_TX_BLOCK_2 = 0xDB;
            internal const int SYSTEM_TX_BLOCK_3 = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEDeviceCommandCodes.
        /// </summary>
        internal static class AEDeviceCommandCodes
        {
            internal const int ARC_MANAGEMENT = 0xC7;
            internal const int NETWORK = 0xCC;
            internal const int GENERATOR_STATUS = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ArcManagementSubCommands.
        /// </summary>
        internal static class ArcManagementSubCommands
        {
            internal const int EVENTS_PER_RUN = 1;
            internal const int EVENTS_PER_SECOND = 2;
            internal const int SUPPRESSION_TIME = 3;
            internal const int REFLECTED_POWER_DETECTION_MODE = 4;
            internal const int EXT_INPUT_MODE = 5;
            internal const int RF_POWER_LATCH_STATE = 6;
            internal const int OUTPUT_SIGNAL_CONTROL = 7;
            internal const int INITIAL_DELAY_TIME = 8;
            internal const int SETPOINT_DELAY_TIME = 9;
            internal const int ATTEMPTS = 0x0A;
            internal const int REFLECTION_COEFF_WINDOW = 0x0B;
            internal const int CUMULATIVE_ARC_EVENTS = 0x0C;
            internal const int GAMMA_DETECTION_MODE = 0x0D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as COMMAND.
        /// </summary>
        internal static class COMMAND
        {
            internal const int FREQUENCY_CONFIG = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DAQ_OPERATION_CONFIG.
        /// </summary>
        internal static class DAQ_OPERATION_CONFIG
        {
            internal const int DAQ_OPERATION_CONFIG_MEMORY_TYPE = 1;
            internal const int DAQ_OPERATION_CONFIG_TRIGGER_SOURCE = 2;
            internal const int DAQ_OPERATION_CONFIG_TRIGGER_POSITION = 3;
            internal const int DAQ_OPERATION_CONFIG_SAMPLE_RATE = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DNSSubCmds.
        /// </summary>
        internal static class DNSSubCmds
        {
            internal const int GET_DOMAIN_NAME = 0xC8;
            internal const int GET_DNS_IP_ADDRESS = 0xCA;
            internal const int GET_DNS_CONFIG = 0xCB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DUAL_PULSING_CONTROLS_OPERATION.
        /// </summary>
        internal static class DUAL_PULSING_CONTROLS_OPERATION
        {
            internal const int DATA_READ = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FAST_DAQ_MASK.
        /// </summary>
        internal static class FAST_DAQ_MASK
        {
            internal const int STATUS_MASK_ACQUIRE = 1;
            internal const int STATUS_MASK_ARMED = 2;
            internal const int STATUS_MASK_TRIGGERED = 4;
            internal const int STATUS_MASK_DATA_AVAILABLE = 8;
            internal const int STATUS_MASK_DATA_OVERFLOW = 0x10;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FIXED_VARIABLE_FIXED_VARIABLE_TUNING_TYPES.
        /// </summary>
        internal static class FIXED_VARIABLE_FIXED_VARIABLE_TUNING_TYPES
        {
            internal const int FIXED_TO_VARIABLE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FREQ_SUB_CMD.
        /// </summary>
        internal static class FREQ_SUB_CMD
        {
            internal const int FREQUENCY_STEP_GAIN = 4;
            internal const int GAMMA_DETECT_THRESHOLD_HIGH = 6;
            internal const int GAMMA_DETECT_THRESHOLD_LOW = 7;
            internal const int MAX_TUNING_STEPS = 8;
            internal const int IGNITION_TYPE = 0x0F;
            internal const int CEX_OPERATION_LOCK = 0x10;
            internal const int SCAN_STEP_SIZE = 0x11;
            internal const int CEX_OPERATION_MODE = 0x14;
            internal const int TUNING_STEP_TIME = 0x16;
            internal const int TUNING_GAIN_DELAY = 0x17;
            internal const int IMD_FILTER_FREQUENCY = 0x2B;
            internal const int CEX_OUTPUT_PHASE_OFFSET = 0x2C;
            internal const int USER_CORRECTION_COEFF = 0x2D;
            internal const int USER_LIMIT_MEMORY_MODE = 0x31;
            internal const int FIXED_FREQUENCY_MEMORY = 0x33;
            internal const int VARIABLE_FIXED_FIXED_VARIABLE_TUNING = 0x34;
            internal const int USER_READBACK_FILTER_CONFIG = 0x35;
            internal const int DUAL_PULSING_CONTROLS = 0x36;
            internal const int STATS = 0x3C;
            internal const int FAST_IGNITION_SWEEP_TIME = 0x3E;
            internal const int FAST_IGNITION_RAMP_TIME = 0x3F;
            internal const int MEASURED_PULSING_PARAMS = 0x41;
            internal const int STATS_TIME = 0x44;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GeneratorStatusSubCmds.
        /// </summary>
        internal static class GeneratorStatusSubCmds
        {
            internal const int TUNING_LOG = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as IOMemoryMapSubCommands.
        /// </summary>
        internal static class IOMemoryMapSubCommands
        {
            internal const int GET_VALUE = 5;
            internal const int AIR_FLOW = 8;
            internal const int AC_LINE_VOLTAGES = 9;
            internal const int USER_CARD_SETPOINT_INPUT_GAIN_AND_OFFSET = 0x0C;
            internal const int USER_CARD_FORWARD_POWER_GAIN_AND_OFFSET = 0x0D;
            internal const int USER_CARD_REFLECTED_POWER_GAIN_AND_OFFSET = 0x0E;
            internal const int USER_CARD_DELIVERED_POWER_GAIN_AND_OFFSET = 0x0F;
            internal const int USER_CARD_DC_BIAS_INPUT_GAIN_AND_OFFSET = 0x11;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LoggingParam.
        /// </summary>
        internal static class LoggingParam
        {
            internal const int ENABLED = 0;
            internal const int MEMORY_MODE = 3;
            internal const int MEMORY_BUFFER_MODE = 4;
            internal const int PROCESS_MASK = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LoggingSubCommands.
        /// </summary>
        internal static class LoggingSubCommands
        {
            internal const int LOGGING_PARAM_GET_SET = 0x15;
            internal const int GET_EVENT_LIST = 0x16;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LoggingType.
        /// </summary>
        internal static class LoggingType
        {
            internal const int INTERNAL = 0;
            internal const int COMMUNICATION = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MEASURED_PULSING_PARAMETERS.
        /// </summary>
        internal static class MEASURED_PULSING_PARAMETERS
        {
            internal const int PSYNC_IN_FREQUENCY = 0;
            internal const int RF_OUTPUT_FREQUENCY_DC = 1;
            internal const int PSYNC_BURST_FREQUENCY = 2;
            internal const int STATE1_STATE0_RFO_DELAYS = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as NetworkSubCommands.
        /// </summary>
        internal static class NetworkSubCommands
        {
            internal const int IP_ADDRESS = 0;
            internal const int DEFAULT_GATEWAY = 1;
            internal const int SUBNET_MASK = 2;
            internal const int MAC_ID = 3;
            internal const int PHY_STATUS = 4;
            internal const int DHCP_ENABLE_DISABLE = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PerformanceMonitorSubCommands.
        /// </summary>
        internal static class PerformanceMonitorSubCommands
        {
            internal const int STATISTICS = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PhysicalSubCmdBitPattern.
        /// </summary>
        internal static class PhysicalSubCmdBitPattern
        {
            internal const int SPEED_10MB = 0;
            internal const int READ_FAIL = 1;
            internal const int AUTO_NEGOTIATE_FAIL = 2;
            internal const int LINK_DOWN = 4;
            internal const int REMOTE_FAULT = 8;
            internal const int SPEED_100MB = 0x10;
            internal const int LINK_SPEED_MASK = 0x30;
            internal const int FULL_DUPLEX = 0x40;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as STATS_OPERATION.
        /// </summary>
        internal static class STATS_OPERATION
        {
            internal const int READ_STATS_PCT = 2;
        }
    }
}
