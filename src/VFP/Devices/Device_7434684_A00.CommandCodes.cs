namespace VFP.Devices
{
    partial class Device_7434684_A00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int State = 1;

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCMD.
        /// </summary>
        internal static class AEBusCMD
        {
            internal const int FAST_INITIATE_POWER_OFF = 1;
            internal const int FAST_INITIATE_POWER_REQ = 2;
            internal const int FAST_REGULATION_MODE = 3;
            internal const int FAST_USER_POWER_LIMIT = 4;
            internal const int FAST_USER_REFECTED_POWER_LIMIT = 5;
            internal const int FAST_USER_EXTERNAL_FEEDBACK_LIMIT = 6;
            internal const int FAST_RESTORE_FACTORY_DEFAULTS = 7;
            internal const int FAST_INITIATE_SET_POINT_REQ = 8;
            internal const int FAST_EXT_FEEDBACK_SETUP_CMD = 9;
            internal const int FAST_SET_CONTROL_MODE = 0x0E;
            internal const int FAST_RECIPE_CONFIG_CMD = 0x15;
            internal const int FAST_PULSE_CONFIG_CMD = 0x1A;
            internal const int FAST_ACTIVE_RECIPE = 0x1C;
            internal const int FAST_UPDATE_RAMP_PARAMS = 0x1F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommErrorCodes.
        /// </summary>
        internal static class AEBusCommErrorCodes
        {
            internal const int AE_BUS_COMM_STATUS__SUCCESS = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQVar.
        /// </summary>
        internal static class FastDAQVar
        {
            internal const int PowerForwardWatts = 1;
            internal const int PowerReflectedWatts = 2;
            internal const int DDSFrequency = 3;
            internal const int DSP_Gamma_Real = 4;
            internal const int DSP_Gamma_Imaginary = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MaxPulseSyncDelayIndex.
        /// </summary>
        internal static class MaxPulseSyncDelayIndex
        {
            internal const int Max = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PostPreTuneFrequencyIndex.
        /// </summary>
        internal static class PostPreTuneFrequencyIndex
        {
            internal const int Control = 0;
            internal const int PreTune = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PowerReqStates.
        /// </summary>
        internal static class PowerReqStates
        {
            internal const int REQ_POWER_NONE = 0;
            internal const int REQ_POWER_ON = 1;
            internal const int REQ_POWER_OFF = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PrePulseRampUpDownIndex.
        /// </summary>
        internal static class PrePulseRampUpDownIndex
        {
            internal const int PostPulse = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingCmd.
        /// </summary>
        internal static class PulsingCmd
        {
            internal const int PULSE_MSTSLV_MODE_CFG_CMD = 1;
            internal const int PULSE_SYNC_OUT_ONOFF_CFG_CMD = 2;
            internal const int PULSE_FIRST_FSYNCIN_TO_SYNC_DEL_CFG_CMD = 4;
            internal const int PULSE_MEM_MODE_CFG_CMD = 5;
            internal const int PULSE_SW_PULSE_EN_CMD = 6;
            internal const int PULSE_SW_ENABLE_CFG_CMD = 7;
            internal const int ARC_DET_RESP_MODE_CFG_CMD = 8;
            internal const int PULSE_SLV_MAX_ON_TIME_CFG_CMD = 9;
            internal const int PULSE_SYNC_OUT_MODE_CFG_CMD = 0x0A;
            internal const int PULSE_SLV_DUTY_CYCLE_CFG_CMD = 0x0B;
            internal const int PULSE_FSYNC1_TO_SYNC_DEL_CMD = 0x0C;
            internal const int PULSE_FSYNC2_TO_SYNC_DEL_CMD = 0x0D;
            internal const int PULSE_FSYNCIN_FT_TIMEOUT_CFG_CMD = 0x12;
            internal const int PULSE_SLV_MAX_ON_TIME_CFG_CMD2 = 0x13;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RampParamState.
        /// </summary>
        internal static class RampParamState
        {
            internal const int RAMP_PARAM_STATE1 = 1;
            internal const int RAMP_PARAM_STATE2 = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RampParams.
        /// </summary>
        internal static class RampParams
        {
            internal const int RAMP_MODE_MEM_MODE_EN_CFG_CMD = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeParameters.
        /// </summary>
        internal static class RecipeParameters
        {
            internal const int CONFIG = 0;
            internal const int STEP = 1;
            internal const int STEP2 = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeSteps.
        /// </summary>
        internal static class RecipeSteps
        {
            internal const int RECIPE_NUM_STEPS = 0;
            internal const int RECIPE_STEP_TYPE = 0;
            internal const int RECIPE_NUM_ITERATIONS = 1;
            internal const int RECIPE_STEP_DURATION = 1;
            internal const int RECIPE_FINAL_OUT_STATE = 2;
            internal const int RECIPE_STEP_SETPOINT = 2;
            internal const int RECIPE_STEP_RAMP = 3;
            internal const int RECIPE_STEP_RAMP_RATE = 4;
            internal const int RECIPE_STEP_FREQ_MODE = 5;
            internal const int RECIPE_STEP_FRQ = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SlaveOnTimeIndex.
        /// </summary>
        internal static class SlaveOnTimeIndex
        {
            internal const int SlaveOnTime = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SweepPreTuneParamCbIndex.
        /// </summary>
        internal static class SweepPreTuneParamCbIndex
        {
            internal const int PreTune = 0;
            internal const int Ignition = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VDF_Communication_DLL.
        /// </summary>
        internal static class VDF_Communication_DLL
        {
            internal const int NO_ERROR = 0;
            internal static class ALL_CMD_FAMILY
            {
                internal const int WAVEFORM_CONFIG = 0xF8;
            }
            internal static class MBM_TUNING_SETTING
            {
                internal const int START_COND_UNIT_MODE = 0;
                internal const int REF_ANGLE = 1;
                internal const int LOOP_COEFFICIENT = 2;
                internal const int DETUNE_ANGLE = 3;
                internal const int INITIAL_GAMMA_THRESHOLD = 4;
                internal const int GAMMA_REF_REDUCED_POINT = 0x0A;
                internal const int GAMMA_REFERENCE_REAL = 0x0B;
                internal const int GAMMA_REFERENCE_IMAG = 0x0C;
            }
            internal static class SWEEP_SKIP
            {
                internal const int ACTUAL = 1;
            }
            internal static class WAVEFORM_COMMANDS
            {
                internal const int MEMORY_CONFIG = 0x4C;
                internal const int CALIBRATION_CONFIG = 0x4D;
                internal const int FREQ_STEP_CONFIG = 0x4E;
                internal const int CONTROL_LOOP_GAIN = 0x4F;
                internal const int GAMMA_AVG_MASK_MODE = 0x51;
                internal const int FREQ_FORWARD_SKIP = 0x53;
                internal const int STATISTICS_ACQ_MODE = 0x56;
                internal const int USER_CARD_NUM_EXT_MONITOR_INPUTS = 0x58;
                internal const int MBM_TUNING_PARAMETERS = 0x59;
                internal const int TUNING_MASK_TIMES = 0x5E;
                internal const int RF_BIAS_DAC_MANUAL_MODE = 0x012C;
                internal const int RF_BIAS_OUT_DAC_OFFSET = 0x012D;
            }
            internal static class WAVEFORM_ID
            {
                internal const int FAST_IGNITION_TUNING = 3;
            }
        }
    }
}
