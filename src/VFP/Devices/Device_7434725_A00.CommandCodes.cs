namespace VFP.Devices
{
    partial class Device_7434725_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommands.
        /// </summary>
        internal static class AEBusCommands
        {
            internal const int DISABLE_OUTPUT = 1;
            internal const int ENABLE_OUTPUT = 2;
            internal const int SET_RUN_MODE = 3;
            internal const int SET_MAX_PWR_LIMIT = 4;
            internal const int SET_MAX_REF_LIMIT = 5;
            internal const int SET_USER_EXT_LIMIT = 6;
            internal const int RESET_TO_FACT_DFLT = 7;
            internal const int SET_MAIN_AMPLITUDE = 8;
            internal const int SET_EXTERNAL_LEVEL = 9;
            internal const int SET_CONTROL_MODE = 0x0E;
            internal const int SET_RECIPE = 0x15;
            internal const int PULSE_SYNC_CONFIG = 0x1A;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusResponse.
        /// </summary>
        internal static class AEBusResponse
        {
            internal const int Ok = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEResultStatus.
        /// </summary>
        internal static class AEResultStatus
        {
            internal const int Success = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Command.
        /// </summary>
        internal static class Command
        {
            internal const int E_ACTUAL_MEASURE_DELAY_TIME = 0xCF;
            internal const int E_CALIBRATION_MODE = 0xCF;
            internal const int E_CEX_CONTROL = 0xCF;
            internal const int E_CONFIG_FILE = 0xCF;
            internal const int E_DC_SECTION = 0xCF;
            internal const int E_DC_SECTION_REGISTERS = 0xCF;
            internal const int E_LOGS = 0xCF;
            internal const int E_NONVOLATILE_FAULT_STATUS = 0xCF;
            internal const int E_SMOKE_DETECTORS = 0xCF;
            internal const int E_MEASURE_CORRECTION_FACTORS = 0xD0;
            internal const int E_SERIAL_PORT = 0xD4;
            internal const int E_MASKED_FAULTS = 0xD6;
            internal const int E_RTC = 0xD7;
            internal const int ReadInstantaneousValuesFMA = 0xDB;
            internal const int Statistics = 0xDC;
            internal const int PinCommand = 0xDD;
            internal const int ReadInstantaneousValues = 0xDE;
            internal const int ListFaultsWarnings = 0xDF;
            internal const int ReadTemperatures = 0xE4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DAQ_TIME_BASE.
        /// </summary>
        internal static class DAQ_TIME_BASE
        {
            internal const int TB_10MS = 0;
            internal const int TB_100MS = 1;
            internal const int TB_200MS = 2;
            internal const int TB_500MS = 3;
            internal const int TB_1S = 4;
            internal const int TB_20MS = 5;
            internal const int TB_50MS = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LOG_EVT_TYPE.
        /// </summary>
        internal static class LOG_EVT_TYPE
        {
            internal const int TUNING_STATUS = 0;
            internal const int SETPOINT_RAMPING_STATUS = 1;
            internal const int RECIPE_ACTIVE = 2;
            internal const int RECIPE_ENABLE = 3;
            internal const int RF_OUTPUT_ON = 5;
            internal const int RF_OUTPUT_ON_REQ = 6;
            internal const int SETPOINT_TOLERANCE_STATUS = 7;
            internal const int HEATSINK_OVER_TEMP = 0x0B;
            internal const int FREQ_TUNING_MODE = 0x0C;
            internal const int PULSING_ENABLED = 0x0D;
            internal const int ARC_ENABLED = 0x0E;
            internal const int INTERLOCK = 0x0F;
            internal const int TUNING_STATUS_S0 = 0x10;
            internal const int HIGH_AC_LINE = 0x12;
            internal const int SETPOINT_RAMPING_STATUS_S0 = 0x13;
            internal const int LOW_AC_LINE = 0x14;
            internal const int PROTECTION_LIMIT = 0x15;
            internal const int SETPOINT_TOLERANCE_STATUS_S0 = 0x16;
            internal const int FREQ_TUNING_MODE_S0 = 0x17;
            internal const int INVERTER_STATUS_BAD = 0x19;
            internal const int FIELDBUS_ERROR = 0x1A;
            internal const int CEX_ENABLED = 0x1C;
            internal const int FAULT_PRESENT = 0x1D;
            internal const int WARNING_PRESENT = 0x1E;
            internal const int CEX_LOCK = 0x1F;
            internal const int AC_ON = 0x20;
            internal const int ERROR_PRESENT = 0x21;
            internal const int PROCESS_STATUS = 0x22;
            internal const int POLL_LOG_TIMER = 0x23;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MODE_AE.
        /// </summary>
        internal static class MODE_AE
        {
            internal const int RM_FORWARD_POWER = 6;
            internal const int RM_DELIVERED_POWER = 7;
            internal const int RM_EXTERNAL_FEEDBACK = 8;
            internal const int RM_VA_LIMIT = 9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TRIGGER_SOURCE.
        /// </summary>
        internal static class TRIGGER_SOURCE
        {
            internal const int MANUAL = 0;
            internal const int RF_ON_TO_OFF = 1;
            internal const int PULSE_START = 2;
            internal const int PULSE_END = 3;
            internal const int FINAL_FREQ_CHANGE = 4;
            internal const int FINAL_SETPOINT_CHANGE = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TemperatureTypeIDs.
        /// </summary>
        internal static class TemperatureTypeIDs
        {
            internal const int Coldplate = 0;
            internal const int WaterIn = 1;
            internal const int WaterOut = 2;
            internal const int BoostT1 = 7;
            internal const int BoostT2 = 8;
            internal const int BoostHalfBridgeT1 = 9;
        }
    }
}

namespace VFP
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as Commands.
    /// </summary>
    internal static class Commands
    {
        internal static class CommandList
        {
            internal const int ExtendedNetworkConfigWithArgs = 0xCC;
            internal const int AEConfigurationTestSetupWithArgs = 0xCF;
        }
    }
}
