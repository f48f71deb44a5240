namespace VFP.Devices
{
    partial class Device_7436018_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBus206Commands.
        /// </summary>
        internal static class AEBus206Commands
        {
            internal const int LOGGING_SET_GET = 0x15;
            internal const int LOGGING_EVENTS = 0x16;
            internal const int LOGGING_COM_IFC_ENB = 0x17;
            internal const int LOGGING_DATA = 0x18;
            internal const int RF_DRIVE_STATUS = 0x19;
            internal const int SWEEP_LOG = 0x1B;
            internal const int CEX_PHASE_OFFSET_CAL = 0x1D;
            internal const int RF_BIAS_DAC_CAL_VALUES = 0x1E;
            internal const int THERMISTOR_RESISTANCE_CORR = 0x20;
            internal const int THERMISTOR_DELTA_TEMP_VAL = 0x21;
            internal const int DC_VOLTAGE_OFFSET = 0x22;
            internal const int DC_CURRENT_OFFSET = 0x23;
            internal const int DC_SECTION_FPGA_INTERFACE = 0x27;
            internal const int NONVOLATILE_FAULT_STATUS = 0x30;
            internal const int SMOKE_DETECTOR_VALUES = 0x31;
            internal const int CEX_OUTPUT_AMPLITUDE_SCALE_FACTOR = 0x32;
            internal const int CEX_OUTPUT_PHASE_CAL_VALUE = 0x33;
            internal const int ACTUAL_MEASUREMENT_DELAY_TIME = 0x34;
            internal const int DC_POWER = 0x44;
            internal const int FAST_DAQ = 0x4E;
            internal const int CONFIG_EXTENSION = 0xCF;
            internal const int EXPANDED_STATUS = 0xCF;
            internal const int LOGGING = 0xCF;
            internal const int MEASURE_CORRECTION_FACTORS = 0xD0;
            internal const int SERIAL_PORT_SETUP = 0xD4;
            internal const int MASKED_FAULTS = 0xD6;
            internal const int RTC_GET_TIME = 0xD7;
            internal const int CONFIG_ERROR_LOG = 0xE1;
            internal const int GET_CONFIG_FILE_DATA = 0xE4;
            internal const int GET_CONFIG_FILE_LENGTH = 0xE5;
            internal const int ERASE_CONFIG_FILE_STATUS = 0xE6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ApplicationErrors.
        /// </summary>
        internal static class ApplicationErrors
        {
            internal const int NoError = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CmdCode.
        /// </summary>
        internal static class CmdCode
        {
            internal const int DisableRFOutput = 1;
            internal const int EnableRFOutput = 2;
            internal const int SetPowerControlMode = 3;
            internal const int SetUserPowerLimit = 4;
            internal const int SetUserReflectedPowerLimit = 5;
            internal const int SetUserExternalS12Limit = 6;
            internal const int RestoreFactoryDefault = 7;
            internal const int SetPowerSetpoint = 8;
            internal const int SetMaxExternalS12Value = 9;
            internal const int SelectControlMode = 0x0E;
            internal const int SetPulseSync = 0x1A;
            internal const int SetRampParameters = 0x1F;
            internal const int SetCexPhaseOffset = 0x20;
            internal const int SetArcManagementBehaviorTimers = 0x24;
            internal const int GetAERuntimeResult = 0xDB;
            internal const int GetRuntimeResult = 0xDE;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CoreCommands.
        /// </summary>
        internal static class CoreCommands
        {
            internal const int ARC_MANAGEMENT_COMMAND = 0x24;
            internal const int WATCHDOG_TIMER_COMMAND = 0x27;
            internal const int SET_AEBUS_TIMEOUT_COMMAND = 0x28;
            internal const int SET_MINIMUM_FREQUENCY_COMMAND = 0x2C;
            internal const int SET_MAXIMUM_FREQUENCY_COMMAND = 0x2D;
            internal const int SET_TUNING_START_FREQUENCY_COMMAND = 0x2E;
            internal const int FIXED_FREQUENCY_COMMAND = 0x3D;
            internal const int RESET_COMMAND = 0x42;
            internal const int SERIAL_PORTS_COMMAND = 0x45;
            internal const int TIME_COMMAND = 0x46;
            internal const int NET_CONFIG_COMMAND = 0x47;
            internal const int SET_DAC_STATE_COMMAND = 0x50;
            internal const int SET_FAULT_TEMPORARY_MASK_COMMAND = 0x52;
            internal const int SET_EXTRA_DATA_CONFIGURATION_COMMAND = 0x53;
            internal const int SET_MEMORY_VALUE_COMMAND = 0x57;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ErrorCodes.
        /// </summary>
        internal static class ErrorCodes
        {
            internal const int OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseMode.
        /// </summary>
        internal static class PulseMode
        {
            internal const int Single = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseState.
        /// </summary>
        internal static class PulseState
        {
            internal const int Off = 0;
            internal const int On = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseSyncCommands.
        /// </summary>
        internal static class PulseSyncCommands
        {
            internal const int SetMasterSlaveMode = 1;
            internal const int ConfigureOutput = 2;
            internal const int SetInputDelay = 4;
            internal const int ConfigureOutputMode = 0x0A;
        }
    }
}
