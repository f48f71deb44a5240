namespace VFP.Devices
{
    partial class Device_7434752_A00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int RECIPE_NUMSTEPS = 0;
        internal const int RECIPE_TYPE = 0;
        internal const int DATA_CHANNEL1 = 1;
        internal const int PULSE_EXTENDED_COMMAND_SET_PARAMETER = 1;
        internal const int RECIPE_DURATION = 1;
        internal const int RECIPE_ITERATIONS = 1;
        internal const int RECIPE_MULTISTEP_COMMON = 1;
        internal const int RECIPE_SINGLESTEP = 1;
        internal const int DATA_CHANNEL2 = 2;
        internal const int PULSE_EXTENDED_COMMAND_SYNCOUTPUTENABLED = 2;
        internal const int RECIPE_MULTISTEP_STATE0 = 2;
        internal const int RECIPE_SETPOINT = 2;
        internal const int DATA_CHANNEL3 = 3;
        internal const int RECIPE_RAMP_MODE = 3;
        internal const int DATA_CHANNEL4 = 4;
        internal const int PULSE_EXTENDED_COMMAND_SYNCINPUTDELAY = 4;
        internal const int RECIPE_RAMP_RATE = 4;
        internal const int DATA_CHANNEL5 = 5;
        internal const int PULSE_EXTENDED_COMMAND_MEMORY_MODE = 5;
        internal const int RECIPE_FREQ_MODE = 5;
        internal const int PULSE_EXTENDED_COMMAND_EXPLICIT_ENABLE = 6;
        internal const int RECIPE_FREQUENCY = 6;
        internal const int PULSE_EXTENDED_COMMAND_PULSE_ENABLE = 7;
        internal const int PULSE_EXTENDED_COMMAND_ARC_MGMT_MODE = 8;
        internal const int PULSE_EXTENDED_COMMAND_MAX_ON_TIME_SLAVE = 9;
        internal const int PULSE_EXTENDED_COMMAND_SYNC_OUTPUT_MODE = 0x0A;
        internal const int PULSE_EXTENDED_COMMAND_MAX_ON_TIME_SLAVE_STATE0 = 0x13;

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommand.
        /// </summary>
        internal static class AEBusCommand
        {
            internal const int DIAGNOSTIC_DATA_CONTROL = 0xCF;
            internal const int GET_MEASUREMENT_CORRECTION_FACTORS = 0xD0;
            internal const int GET_SERIAL_PORT_PARAMETERS = 0xD4;
            internal const int GET_MASKED_FAULT_LIST_NV_LATCH = 0xD6;
            internal const int GET_RTC = 0xD7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusReceivedDataCharacter.
        /// </summary>
        internal static class AEBusReceivedDataCharacter
        {
            internal const int SDM_COMM_LOG_START_OF_DATA = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusSubCommand.
        /// </summary>
        internal static class AEBusSubCommand
        {
            internal const int SDM_READ_COMMUNICATION_LOG_ENTRY = 0x18;
            internal const int SDM_READ_SWEEP_LOG_PAGE = 0x1B;
            internal const int CEX_PHASE_OFFSET_CAL_READ = 0x1D;
            internal const int DC_SECTION_READ_FPGA_REG = 0x27;
            internal const int MASKED_FAULTS_NV = 0x30;
            internal const int CEX_OUTPUT_AMPL_CAL_READ = 0x32;
            internal const int CEX_OUTPUT_PHASE_CAL_READ = 0x33;
            internal const int DC_READ_VOLTAGE = 0x42;
            internal const int DC_READ_CURRENT = 0x43;
            internal const int DC_READ_VOLTAGE_CURRENT_PRODUCT = 0x44;
            internal const int DC_FAULT_LOG = 0x45;
            internal const int CONFIG_ERROR_LOG = 0xE1;
            internal const int READ_CONFIG_FILE_DATA = 0xE4;
            internal const int READ_CONFIG_FILE_LENGTH = 0xE5;
            internal const int CONFIG_ERASE_STATUS = 0xE6;
            internal const int READ_CALIBRATION_MODE = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECmdIds.
        /// </summary>
        internal static class AECmdIds
        {
            internal const int GENERATOR_OFF_CMDID = 1;
            internal const int GENERATOR_ON_CMDID = 2;
            internal const int REGULATION_MODE_CMDID = 3;
            internal const int POWER_LIMIT_CMDID = 4;
            internal const int REFLECTED_POWER_LIMIT_CMDID = 5;
            internal const int EXTERNAL_FEEDBACK_LIMIT_CMDID = 6;
            internal const int RESTORE_FACTORY_NETWORK_SETTINGS_CMDID = 7;
            internal const int SETPOINT_CMDID = 8;
            internal const int MAX_EXTERNAL_FEEDBACK_CMDID = 9;
            internal const int CONTROL_MODE_CMDID = 0x0E;
            internal const int WRITE_RECIPE_CMDID = 0x15;
            internal const int SET_PULSING_PARAMETER = 0x1A;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommunication.
        /// </summary>
        internal static class AECommunication
        {
            internal const int NoError = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEEdgeRampingOptions.
        /// </summary>
        internal static class AEEdgeRampingOptions
        {
            internal const int CURRENTVALUE = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEProtocol.
        /// </summary>
        internal static class AEProtocol
        {
            internal const int RET_SUCCESS = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandCodes.
        /// </summary>
        internal static class CommandCodes
        {
            internal const int SEV_MODEL_BASED_PARAMS = 0x59;
            internal const int SEV_BACKWARD_MATCH_OFFSET = 0x5D;
            internal const int SEV_REQUESTED_SETPOINT_MASK_TIME = 0x5E;
            internal const int SEV_CONFIGURABLE_IGNITION = 0x6F;
            internal const int SEV_SET_TUNING_DELAY_MODE = 0x70;
            internal const int SEV_EXTERNAL_PULSING_SETTINGS = 0x72;
            internal const int SEV_SETPOINT_CHANGE_MASK_TIME = 0x75;
            internal const int SEV_GET_SET_GAIN_RAMP_TIME = 0x7E;
            internal const int SEV_GET_SET_PULSE_FREQUENCY_AND_DUTY_CYCLE = 0x7F;
            internal const int SEV_POWER_INPUT_LIMITS = 0x84;
            internal const int SEV_SUBCOMMAND_CHECKSUM = 0xE3;
            internal const int SYC_1_RF_TECH_AUTO_COMMANDS = 0xF8;
            internal const int SEV_SYNCTECH_PARAMETERS = 0x012E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ControlMode.
        /// </summary>
        internal static class ControlMode
        {
            internal const int REMOTE = 2;
            internal const int USER = 4;
            internal const int DEVICENET = 0x10;
            internal const int ETHERCAT = 0x20;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Error.
        /// </summary>
        internal static class Error
        {
            internal const int SUCCESS = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as IgnitionMode.
        /// </summary>
        internal static class IgnitionMode
        {
            internal const int FIXED = 0;
            internal const int VARIABLE = 1;
            internal const int SCAN = 2;
            internal const int FAST = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LimitsCommandCodes.
        /// </summary>
        internal static class LimitsCommandCodes
        {
            internal const int USER_IGNITION_OVERCURRENT_DURATION = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LogicRegisterID.
        /// </summary>
        internal static class LogicRegisterID
        {
            internal const uint MOTHERBOARD_BD_CLK = 0x60010000;
            internal const uint USERCARD_CLK = 0x60020000;
            internal const uint MOTHERBOARD_AD_CLK = 0x60030000;
            internal const uint MOTHERBOARD_DA_CLK = 0x60040000;
            internal const uint FLEX_IO_MAIN_FPGA_CLK = 0x60050000;
            internal const uint FLEX_IO_USER_PLD_CLK = 0x60058000;
            internal const uint MOTHERBOARD_RF_CLK = 0x60060000;
            internal const uint MOTHERBOARD_DDS_CLK = 0x60070000;
            internal const uint CPU_FPGA_CLK = 0xF0000000;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MaskTimeCodes.
        /// </summary>
        internal static class MaskTimeCodes
        {
            internal const int GET_STATUS = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PowerState.
        /// </summary>
        internal static class PowerState
        {
            internal const int OFF = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReadCheckSumCodes.
        /// </summary>
        internal static class ReadCheckSumCodes
        {
            internal const int CHECKSUM_CONFIG = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReadPulseModeSettingsCodes.
        /// </summary>
        internal static class ReadPulseModeSettingsCodes
        {
            internal const int PULSE_FREQUENCY = 1;
            internal const int DUTY_CYCLE = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReadyModelBasedModelCommandCodes.
        /// </summary>
        internal static class ReadyModelBasedModelCommandCodes
        {
            internal const int MODEL_BASED_PHASE_ANGLE_FAULT_TIMEOUT = 0x11;
            internal const int MODEL_BASED_PHASE_ANGLE_WARNING_THRESHOLD = 0x12;
            internal const int MODEL_BASED_PHASE_ANGLE_WARNING_TIMEOUT = 0x13;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SyncTechCodes.
        /// </summary>
        internal static class SyncTechCodes
        {
            internal const int AUTO_DATA_ENABLE = 1;
            internal const int AUTO_DATA_ADDRESS = 2;
            internal const int CABLE_TERMINATION = 3;
        }
    }
}
