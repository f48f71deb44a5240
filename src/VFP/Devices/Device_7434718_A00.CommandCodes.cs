namespace VFP.Devices
{
    partial class Device_7434718_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as ACCESSORY_AUTOTUNE_SUB_CMD.
        /// </summary>
        internal static class ACCESSORY_AUTOTUNE_SUB_CMD
        {
            internal const int MIN_FREQ_STEP = 1;
            internal const int MAX_FREQ_STEP = 2;
            internal const int STEP_UP_GAIN = 3;
            internal const int STEP_DOWN_GAIN = 4;
            internal const int GAMMA_THRESHOLD_HIGH = 6;
            internal const int GAMMA_THRESHOLD_LOW = 7;
            internal const int MAX_TUNING_COUNT = 8;
            internal const int IGNITION_MODE = 0x0F;
            internal const int CEX_LOCK_MODE = 0x10;
            internal const int SCAN_STEP_SIZE = 0x11;
            internal const int CEX_OUTPUT_MODE = 0x14;
            internal const int TUNING_STEP_TIME = 0x16;
            internal const int TUNING_GAIN_DELAY = 0x17;
            internal const int IMD_FILTER_FREQ = 0x2B;
            internal const int OUTPUT_PHASE_OFFSET = 0x2C;
            internal const int USER_PWR_CORRECTION_COEFF = 0x2D;
            internal const int USER_LIMIT_MEMORY_MODE = 0x31;
            internal const int FIXED_FREQ_MEMORY_MODE = 0x33;
            internal const int FREQ_TUNING_MODE = 0x34;
            internal const int USER_READBACK_FILTER_CONFIG = 0x35;
            internal const int DUAL_PULSING_CTRL_COMMAND = 0x36;
            internal const int FAST_DAQ_COMMAND = 0x37;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ACCESSORY_CMD_NUMBER.
        /// </summary>
        internal static class ACCESSORY_CMD_NUMBER
        {
            internal const int AEBUS_ACC_TESTING = 0x57;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ACCESSORY_TESTING_SUB_CMD.
        /// </summary>
        internal static class ACCESSORY_TESTING_SUB_CMD
        {
            internal const int ACC_TESTING_SET_LOGGING_EVENT_OPTION = 0x16;
            internal const int ACC_TESTING_ENABLE_DISABLE_COMMUNICATION_INTERFACE = 0x17;
            internal const int ACC_TESTING_SWEEP_LOG_COMMAND = 0x1B;
            internal const int ACC_TESTING_SET_CEX_CALIBRATION = 0x1D;
            internal const int ACC_TESTING_DUAL_DMA_SET_FPGA_REGISTER = 0x27;
            internal const int ACC_TESTING_FAULT_LOG_COMMAND = 0x31;
            internal const int ACC_TESTING_SET_VEX_DSP_SCALE_FACTOR = 0x32;
            internal const int ACC_TESTING_SET_VEX_DSP_PHASE_CALIBRATION_VALUE = 0x33;
            internal const int ACC_TESTING_UP_DC_FAULT_LOG = 0x45;
            internal const int ACC_TESTING_LEGACY_PART_NUMBER_COMMAND = 0x63;
            internal const int ACC_TESTING_SET_CALIBRATION_MODE = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_CONFIG_CHECK_SUM_CMD_IDS.
        /// </summary>
        internal static class AEB_CONFIG_CHECK_SUM_CMD_IDS
        {
            internal const int GET = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_FAST_IGNITION_CMD_IDS.
        /// </summary>
        internal static class AEB_FAST_IGNITION_CMD_IDS
        {
            internal const int START_DELAY = 1;
            internal const int MAX_TUNING_COUNT = 2;
            internal const int TUNING_STEP_TIME = 3;
            internal const int STEP_MINIMUM = 4;
            internal const int STEP_MAXIMUM = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_FIXED_RAMP_TIME_CMD_IDS.
        /// </summary>
        internal static class AEB_FIXED_RAMP_TIME_CMD_IDS
        {
            internal const int NON_PULSING_GET = 0;
            internal const int PULSING_GET = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_FREQUENCY_STEP_DIRECTION_CMD_IDS.
        /// </summary>
        internal static class AEB_FREQUENCY_STEP_DIRECTION_CMD_IDS
        {
            internal const int CURRENT_DIR = 0;
            internal const int PULSING_GET = 1;
            internal const int NON_PULSING_GET = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS.
        /// </summary>
        internal static class AEB_MODEL_BASED_RAW_MODIFIED_CMD_IDS
        {
            internal const int CURRENT_GET = 0;
            internal const int NON_PULSING_GET = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_MODEL_BASED_VALUE_CMD_IDS.
        /// </summary>
        internal static class AEB_MODEL_BASED_VALUE_CMD_IDS
        {
            internal const int TUNING_MODE = 0;
            internal const int REFERENCE_ANGLE = 1;
            internal const int LOOP_COEFFICIENT = 2;
            internal const int DETUNE_ANGLE = 3;
            internal const int INIT_GAMMA_THRESHOLD = 4;
            internal const int GAMMA_REFERENCE_POINT = 0x0A;
            internal const int GAMMA_REFERENCE_REAL = 0x0B;
            internal const int GAMMA_REFERENCE_IMAGINARY = 0x0C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_PACKET_ID.
        /// </summary>
        internal static class AEB_PACKET_ID
        {
            internal const int PROPIETARY = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_PROPIETARY_CMD_IDS.
        /// </summary>
        internal static class AEB_PROPIETARY_CMD_IDS
        {
            internal const int STATISTICS_PF_SAMPLE_COUNT = 0x47;
            internal const int USER_CARD_LOW_SCALE = 0x48;
            internal const int STATISTICS_PULSE_MASK_MODE = 0x49;
            internal const int STATISTICS_SAMPLE_RATE = 0x4A;
            internal const int STATISTICS_SAMPLE_COUNT = 0x4B;
            internal const int FAST_IGNITION_CMD = 0x4C;
            internal const int PULSING_MEASUREMENT_DELAYS = 0x4D;
            internal const int FREQUENCY_STEP_DIRECTION = 0x4E;
            internal const int SWEEP_PARAM_UPDATE = 0x53;
            internal const int STATISTICS_ACQUISITION_MODE = 0x56;
            internal const int USER_CARD_EXTERNAL_READBACK_COUNT = 0x58;
            internal const int MODEL_BASED_CMD = 0x59;
            internal const int FIXED_FREQUENCY_RAMPING = 0x5D;
            internal const int TUNING_MASK_TIME = 0x5E;
            internal const int CONFIGURABLE_IGNITION = 0x6F;
            internal const int FREQUENCY_TUNE_DELAY_MODE = 0x70;
            internal const int SETPOINT_CHANGE_MASK_TIME = 0x75;
            internal const int PULSING_FUNCTION_DUTY_RAMP_TIME = 0x7E;
            internal const int HF_PULSING_FREQUENCY_DUTY_CYCLE_COMBO = 0x7F;
            internal const int CONFIG_CHECK_SUM = 0xE3;
            internal const int SYNCHRONOUS_TECH_AUTO_READASE_INPUT_CMD = 0x012E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS.
        /// </summary>
        internal static class AEB_STATISTICS_PULSE_MASK_MODE_CMD_IDS
        {
            internal const int GET = 0;
            internal const int RTIME_DURING_PUSLING = 1;
            internal const int RTIME_DURING_PUSLING_ACTUAL = 2;
            internal const int RTIME_DURING_NON_PULSING = 3;
            internal const int RTIME_DURING_NON_PULSING_ACTUAL = 4;
            internal const int DIV_RTIME_DURING_PUSLING = 5;
            internal const int DIV_RTIME_DURING_PUSLING_ACTUAL = 6;
            internal const int DIV_RTIME_DURING_NON_PULSING = 7;
            internal const int DIV_RTIME_DURING_NON_PULSING_ACTUAL = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_STATISTICS_SAMPLE_COUNT_SUB_CMD_IDS.
        /// </summary>
        internal static class AEB_STATISTICS_SAMPLE_COUNT_SUB_CMD_IDS
        {
            internal const int GET_SAMPLES_ONLY = 1;
            internal const int GET_PULSE_SAMPLES_ONLY = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_STATISTICS_SAMPLE_RATE_SUB_CMD_IDS.
        /// </summary>
        internal static class AEB_STATISTICS_SAMPLE_RATE_SUB_CMD_IDS
        {
            internal const int GET_SAMPLE_RATE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_SYNCHRONOUS_TECH_AUTO_READBACK_INPUT_CMD_IDS.
        /// </summary>
        internal static class AEB_SYNCHRONOUS_TECH_AUTO_READBACK_INPUT_CMD_IDS
        {
            internal const int AUTO_READBACK_ENABLE_GET = 1;
            internal const int AUTO_READBACK_ADDRESS_GET = 2;
            internal const int AUTO_READBACK_CABLE_TERMINATION_GET = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEB_TUNING_MASK_TIME_CMD_IDS.
        /// </summary>
        internal static class AEB_TUNING_MASK_TIME_CMD_IDS
        {
            internal const int NON_PULSING_GET_REQUESTED = 0;
            internal const int NON_PULSING_GET_ACTUAL = 1;
            internal const int PULSING_GET_REQUESTED = 2;
            internal const int PULSING_GET_ACTUAL = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEServiceErrorCode.
        /// </summary>
        internal static class AEServiceErrorCode
        {
            internal const int ERROR_NOERROR = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommLibConst.
        /// </summary>
        internal static class CommLibConst
        {
            internal static class BusCmdStatus
            {
                internal const int Success = 0;
            }
        }

        /// <summary>
        /// Attribute bits of an EEPROM write and read: together 3, the public read/write binary
        /// data that the 0xBE read (module, block, 3) and the write trailer send.
        /// </summary>
        internal static class EEPROMAttributes
        {
            internal const int DATA_READ_WRITE = 0x01;
            internal const int DATA_BINARY = 0x02;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EEPROMOptions.
        /// </summary>
        internal static class EEPROMOptions
        {
            internal const int OPTION_NONE = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQSubCmdOption.
        /// </summary>
        internal static class FastDAQSubCmdOption
        {
            internal const int FAST_DAQ_CMD_SET_MEMORY_TYPE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FaultLog_Commands.
        /// </summary>
        internal static class FaultLog_Commands
        {
            internal const int SET_STATE_FAULT = 0;
            internal const int SET_STATE_WARNING = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FixedToVariableTuningSubCommandOption.
        /// </summary>
        internal static class FixedToVariableTuningSubCommandOption
        {
            internal const int FIXED_TO_VARIABLE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseState.
        /// </summary>
        internal static class PulseState
        {
            internal const int State0 = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingEnableDisable.
        /// </summary>
        internal static class PulsingEnableDisable
        {
            internal const int Enable = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingState.
        /// </summary>
        internal static class PulsingState
        {
            internal const int Low = 0;
            internal const int High = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingSubCommandParameter.
        /// </summary>
        internal static class PulsingSubCommandParameter
        {
            internal const int PULSING_SUB_CMD_STATE_ONE = 1;
            internal const int PULSING_SUB_CMD_STATE_ZERO = 2;
            internal const int PULSING_SUB_CMD_STATE_TEMP = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeDataType.
        /// </summary>
        internal static class RecipeDataType
        {
            internal const int NumSteps = 0;
            internal const int Step = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeStepData.
        /// </summary>
        internal static class RecipeStepData
        {
            internal const int StepType = 0;
            internal const int Duration = 1;
            internal const int Setpoint = 2;
            internal const int RampMode = 3;
            internal const int RampRate = 4;
            internal const int FreqMode = 5;
            internal const int Frequency = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Sweep_Log_Commands.
        /// </summary>
        internal static class Sweep_Log_Commands
        {
            internal const int SET_FREEZE = 0;
            internal const int SET_SINGLE_SHOT_MODE = 1;
            internal const int RESET = 2;
            internal const int SET_FREQ_CHANGE_TRIGGER_MODE = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SystemCounterTables.
        /// </summary>
        internal static class SystemCounterTables
        {
            internal const int SYSTEM_COUNTERS = 0;
            internal const int FAULT_COUNTERS = 1;
            internal const int WARNING_COUNTERS = 2;
            internal const int LOG_MAX_COLDPLATE_TEMP = 3;
            internal const int SYSTEM_COUNTERS_DESCRIPTION = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFP_RETURN_VALUE.
        /// </summary>
        internal static class VFP_RETURN_VALUE
        {
            internal const int VFP_RETURN_OK = 0;
        }
    }
}

namespace VFP.Forms.Configuration
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as ePulsingState.
    /// </summary>
    internal static class ePulsingState
    {
        internal const int STATE_1 = 1;
        internal const int STATE_0 = 2;
        internal const int BOTH_STATES = 3;
    }
}
