namespace VFP.Devices
{
    partial class Device_7434771_A00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int ERROR_OK = 0;

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmd.
        /// </summary>
        internal static class AEBusCmd
        {
            internal const int GetVarData = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEComm.
        /// </summary>
        internal static class AEComm
        {
            internal static class ReturnCodes
            {
                internal const int NO_ERROR = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEComponents.
        /// </summary>
        internal static class AEComponents
        {
            internal static class PulsingMode
            {
                internal const int FAST = 0;
            }
            internal static class State
            {
                internal const int OFF = 0;
                internal const int ON = 1;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEExecuteReturn.
        /// </summary>
        internal static class AEExecuteReturn
        {
            internal const int Success = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandCode.
        /// </summary>
        internal static class CommandCode
        {
            internal const int E_GENERATOR_CFG_GET_RUNTIME_GAIN = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SubCommandCodes.
        /// </summary>
        internal static class SubCommandCodes
        {
            internal const int E_GENVAR_GET_FREQ_STEP_K_DOWN = 4;
            internal const int E_GENVAR_GET_FREQ_GAMMA_HIGH_THRESH = 6;
            internal const int E_GENVAR_GET_FREQ_GAMMA_LOW_THRESH = 7;
            internal const int E_GENVAR_GET_FREQ_MAX_TUNE_COUNT = 8;
            internal const int E_GENVAR_GET_FREQ_IGNITION_MODE = 0x0F;
            internal const int E_GENVAR_GET_FREQ_CEX_LOCK_MODE = 0x10;
            internal const int E_GENVAR_GET_FREQ_CEX_STEP_SIZE = 0x11;
            internal const int E_GENVAR_GET_FREQ_CEX_MODE = 0x14;
            internal const int E_GENVAR_GET_FREQ_TRIM_TIME = 0x16;
            internal const int E_GENVAR_GET_FREQ_TRIM_DELAY = 0x17;
            internal const int E_GENVAR_GET_FREQ_IMD_FILTER_FREQ = 0x2B;
            internal const int E_GENVAR_GET_FREQ_CEX_PHASE_OFFSET = 0x2C;
            internal const int E_GENVAR_GET_CDCR_COEFFICIENT = 0x2D;
            internal const int E_GENVAR_GET_POWER_LIMIT_MEMORY_MODE = 0x31;
            internal const int E_GENVAR_GET_FREQ_FIXED_MEMORY_MODE = 0x33;
            internal const int E_GENVAR_GET_FREQ_FIXED_TUNE_MODE = 0x34;
            internal const int E_GENVAR_GET_USER_READBACK_CONFIG = 0x35;
            internal const int E_GENVAR_GET_DP_UI = 0x36;
            internal const int E_GENVAR_FDAQ_PARAMS = 0x37;
            internal const int E_GENVAR_FDAQ_STATUS = 0x38;
            internal const int E_GENVAR_FDAQ_DATA = 0x39;
            internal const int E_GENVAR_GET_POWER_EDGE_RAMP = 0x3A;
            internal const int E_GENVAR_STATISTICS_DATA = 0x3C;
            internal const int E_GENVAR_GET_SWEEP_TIME_X = 0x3E;
            internal const int E_GENVAR_GET_RAMP_TIME_X = 0x3F;
            internal const int E_GENVAR_GET_FREQ_EDGE_RAMP = 0x40;
            internal const int E_GENVAR_GET_MEAS_PULSING_PARAM = 0x41;
            internal const int E_GENVAR_GET_PULSING_AVG = 0x44;
            internal const int E_GENVAR_GET_PULSING_WF_THRESHOLD = 0x45;
            internal const int E_GENVAR_GET_PULSING_ERROR_WARN = 0x46;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPBusCmd.
        /// </summary>
        internal static class VFPBusCmd
        {
            internal const int SendFundamentalCmd = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPError.
        /// </summary>
        internal static class VFPError
        {
            internal const int NONE = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPSubCmd.
        /// </summary>
        internal static class VFPSubCmd
        {
            internal const int GetVarData = 7;
        }
    }
}
