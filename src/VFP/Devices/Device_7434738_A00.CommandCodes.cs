namespace VFP.Devices
{
    partial class Device_7434738_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommands.
        /// </summary>
        internal static class AEBusCommands
        {
            internal const int BUS_CMD_USER_CFG = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommand.
        /// </summary>
        internal static class AECommand
        {
            internal static class Mode3
            {
                internal static class Command
                {
                    internal const int SUBSYSTEM_INFO = 0xE4;
                    internal const int ADVANCED_SETTINGS = 0xF8;
                }
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommand_2.
        /// </summary>
        internal static class AECommand_2
        {
            internal const int BE_RETUNING_THRESHOLD = 0x9E;
            internal const int BE_TUNE_TIME = 0x9F;
            internal const int BE_TUNE_DELAY = 0xA0;
            internal const int BE_FIXED_FREQUENCY = 0xA1;
            internal const int BE_PROCESS_STATUS = 0xA2;
            internal const int BE_FAN_SPEEDS = 0xA3;
            internal const int BE_GET_EXTERNAL_FEEDBACK = 0xA8;
            internal const int BE_USER_LIMITS = 0xA9;
            internal const int BE_USER_REFLECTED_LIMIT = 0xAA;
            internal const int BE_EXTERNAL_FEEDBACK_LIMITS = 0xAB;
            internal const int BE_PULSE = 0xAC;
            internal const int BE_GET_POWER_DISSIPATION = 0xAD;
            internal const int BE_GET_DAC_STATE = 0xAE;
            internal const int BE_USER_CARD_LATCH = 0xB4;
            internal const int BE_READ_SPI_BAUD_ADC_REG = 0xB5;
            internal const int BE_MEASUREMENT_DATA = 0xB6;
            internal const int BE_OUTPUT_LATCH = 0xB7;
            internal const int BE_RECIPE = 0xBC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ALARM_WARNING_CODE_LIST.
        /// </summary>
        internal static class ALARM_WARNING_CODE_LIST
        {
            internal const int READ_FAULT_CODE_LIST = 1;
            internal const int READ_WARNING_CODE_LIST = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AdvancedSettingsPowerEdgeRampTimeType.
        /// </summary>
        internal static class AdvancedSettingsPowerEdgeRampTimeType
        {
            internal const int PowerEdgeRampTimeUp = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BE_PULSE_PARAM.
        /// </summary>
        internal static class BE_PULSE_PARAM
        {
            internal const int BE_PULSE_PARAM_GET_MODE = 1;
            internal const int BE_PULSE_PARAM_GET_SYNC_OUT = 2;
            internal const int BE_PULSE_PARAM_GET_SYNC_INPUT_DELAY = 4;
            internal const int BE_PULSE_PARAM_GET_MEMORY_MODE = 5;
            internal const int BE_PULSE_PARAM_GET_EXPLICIT = 6;
            internal const int BE_PULSE_PARAM_GET_ENABLED = 7;
            internal const int BE_PULSE_PARAM_GET_ARC_MODE = 8;
            internal const int BE_PULSE_PARAM_GET_SLAVE_MAX = 9;
            internal const int BE_PULSE_PARAM_GET_SYNC_OUT_MODE = 0x0A;
            internal const int BE_PULSE_PARAM_GET_SLAVE_DUTY = 0x0B;
            internal const int BE_PULSE_PARAM_GET_SYNC_DELAY = 0x0C;
            internal const int BE_PULSE_PARAM_GET_SYNC_OUT_DELAY_ENUM = 0x0D;
            internal const int BE_PULSE_PARAM_GET_MIN_PULSING_FREQ = 0x0E;
            internal const int BE_PULSE_PARAM_GET_MAX_PULSING_FREQ = 0x0F;
            internal const int BE_PULSE_PARAM_GET_MIN_DUTY_CYCLE = 0x10;
            internal const int BE_PULSE_PARAM_GET_MAX_DUTY_CYCLE = 0x11;
            internal const int BE_PULSE_PARAM_GET_SYNC_INPUT_FAULT_TIMEOUT = 0x12;
            internal const int BE_PULSE_PARAM_GET_SLAVE_MAX_ON_TIME_ENUM = 0x13;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BoostHalfBridgeThermistorIndex.
        /// </summary>
        internal static class BoostHalfBridgeThermistorIndex
        {
            internal const int _BoostHalfBridge = 9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BoostThermistorIndex.
        /// </summary>
        internal static class BoostThermistorIndex
        {
            internal const int Boost1 = 7;
            internal const int Boost2 = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BuckThermistorIndex.
        /// </summary>
        internal static class BuckThermistorIndex
        {
            internal const int Buck1 = 0x0A;
            internal const int Buck2 = 0x0B;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as COLDPLATE_WATER_TEMPERATURE.
        /// </summary>
        internal static class COLDPLATE_WATER_TEMPERATURE
        {
            internal const int READ_INTERNAL_COLDPLATE_TEMP = 0;
            internal const int READ_INTERNAL_WATER_IN = 1;
            internal const int READ_INTERNAL_WATER_OUT = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as COMMAND_CODE.
        /// </summary>
        internal static class COMMAND_CODE
        {
            internal const int READ_SYSTEM_STATISTICS = 0xDC;
            internal const int READ_ALARM_WARNING_CODE_LIST = 0xDF;
            internal const int READ_RECENT_IMPEDANCE = 0xE1;
            internal const int READ_COLDPLATE_WATER_TEMP = 0xE4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQSubCommands.
        /// </summary>
        internal static class FastDAQSubCommands
        {
            internal const int MEMORY_TYPE = 1;
            internal const int TRIGGER_SOURCE = 2;
            internal const int TRIGGER_POSITION = 3;
            internal const int SAMPLE_RATE = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as IMPEDANCE_SENSING_CODE.
        /// </summary>
        internal static class IMPEDANCE_SENSING_CODE
        {
            internal const int READ_PRESET_1_IMPEDANCE = 1;
            internal const int READ_PRESET_0_IMPEDANCE = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RFControlThermistorIndex.
        /// </summary>
        internal static class RFControlThermistorIndex
        {
            internal const int RFControl1 = 0x0C;
            internal const int RFControl2 = 0x0D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as STATISTICS_DEFN_CODE.
        /// </summary>
        internal static class STATISTICS_DEFN_CODE
        {
            internal const int GET_NUM_OF_STATISTICS = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SYSTEM_STATS_CODE.
        /// </summary>
        internal static class SYSTEM_STATS_CODE
        {
            internal const int GET_SYSTEM_STATISTICS = 0;
            internal const int GET_FAULT_STATS = 1;
            internal const int GET_WARN_STATS = 2;
            internal const int GET_MAX_COLDPLATE_STAT = 3;
            internal const int GET_SYSTEM_STATS_DEFN = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsDataSubCommands.
        /// </summary>
        internal static class StatisticsDataSubCommands
        {
            internal const int STATISTICS_DATA = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TwoByteCmdFreqCtrlAdvSetting.
        /// </summary>
        internal static class TwoByteCmdFreqCtrlAdvSetting
        {
            internal const int FREQUENCY_STEP_MINIMUM = 1;
            internal const int FREQUENCY_STEP_MAXIMUM = 2;
            internal const int STEP_UP_GAIN = 3;
            internal const int STEP_DOWN_GAIN = 4;
            internal const int GAMMA_THRESHOLD_HIGH = 6;
            internal const int GAMMA_THRESHOLD_LOW = 7;
            internal const int MAX_TUNING_COUNT = 8;
            internal const int IGNITION_MODE = 0x0F;
            internal const int CEX_LOCK_MODE_TYPE = 0x10;
            internal const int SCAN_STEP_SIZE = 0x11;
            internal const int CEX_OUTPUT_MODE_TYPE = 0x14;
            internal const int TUNING_STEP_TIME = 0x16;
            internal const int TUNE_GAIN_DELAY = 0x17;
            internal const int IMD_FILTER_FREQUENCY = 0x2B;
            internal const int CEX_OUTPUT_PHASE_ST = 0x2C;
            internal const int USER_POWER_CORRECTION_COEFF = 0x2D;
            internal const int USER_LIMIT_MEMORY_MODE = 0x31;
            internal const int FIXED_FREQUENCY_MEMORY_MODE = 0x33;
            internal const int FREQUENCY_TUNING_MODE = 0x34;
            internal const int USER_READBACK_FILTER_CONFIG = 0x35;
            internal const int DUAL_PULSING_CONTROLS = 0x36;
            internal const int FAST_DAQ_PARAMETERS = 0x37;
            internal const int FAST_DAQ_STATUS = 0x38;
            internal const int FAST_DAQ_READ_DATA = 0x39;
            internal const int POWER_EDGE_RAMP_TIME = 0x3A;
            internal const int STATISTICS_DATA = 0x3C;
            internal const int FAST_IGNITION_SWEEP_TIME = 0x3E;
            internal const int FAST_IGNITION_RAMP_TIME = 0x3F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as UserCommSubCmds.
        /// </summary>
        internal static class UserCommSubCmds
        {
            internal const int USER_CMD_SUB_PHASE_ANGEL_FLT_TIMEOUT = 0x59;
            internal const int USER_CMD_SUB_FIXED_FREQ_RAMP_TIME_5_0 = 0x5D;
            internal const int USER_CMD_SUB_FREQ_MAX_MASK_TIME = 0x5E;
            internal const int USER_CMD_SONFIG_IGNITION = 0x6F;
            internal const int USER_CMD_SUB_TUNE_DELAY_MODE = 0x70;
            internal const int USER_CMD_SUB_PULSE_MODULATION = 0x72;
            internal const int USER_CMD_SUB_SETPOINT_MASK_TIME = 0x75;
            internal const int USER_CMD_SUB_PULSE_RAMP_TIME = 0x7E;
            internal const int USER_CMD_SUB_FREQUENCY_DUTY = 0x7F;
            internal const int USER_CMD_SUB_DUAL_PULSING = 0x84;
            internal const int USER_CMD_SUB_CURR_MODE_IGNITION = 0x9E;
            internal const int USER_CMD_SUB_LOW_REAL_IMPEDANCE = 0xA0;
            internal const int USER_CMD_SUB_GET_MD5SUM = 0xE3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as UserParameterType.
        /// </summary>
        internal static class UserParameterType
        {
            internal const int USER_CMD_RF_WARN_THR = 0x12;
            internal const int USER_CMD_RF_WARN_TIMEOUT = 0x13;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as rval_Codes.
        /// </summary>
        internal static class rval_Codes
        {
            internal const int rcNoError = 0;
        }
    }
}

namespace VFP
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as UserCommSubCmds.
    /// </summary>
    internal static class UserCommSubCmds
    {
        internal const int USER_CMD_SUB_SYNC_AUTO_DATA = 0x012E;
    }
}
