namespace VFP.Devices
{
    partial class Device_7434743_A00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int tuningLogSubCmd = 1;
        internal const int perfMonitorSubCmd = 4;
        internal const int systemDisplayMemoryAddressValueSubCmd = 5;
        internal const int systemGetAirFlowSubCmd = 8;
        internal const int systemGetACLineVoltages = 9;
        internal const int systemGetUserCardGainOffsets = 0x0C;
        internal const int configFileDNLDSubCmd = 0xC6;
        internal const int arcManagementSubCmd = 0xC7;
        internal const int networkSubCmd = 0xCC;
        internal const int systemSubCmd = 0xCF;

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmdFrequencyRead.
        /// </summary>
        internal static class AEBusCmdFrequencyRead
        {
            internal const int FREQUENCY_STEP_MIN = 1;
            internal const int FREQUENCY_STEP_MAX = 2;
            internal const int FREQUENCY_STEP_UP_GAIN = 3;
            internal const int FREQUENCY_STEP_DOWN_GAIN = 4;
            internal const int GAMMA_THRESHOLD_HI = 6;
            internal const int GAMMA_THRESHOLD_LO = 7;
            internal const int MAX_TUNING_COUNT = 8;
            internal const int IGNITION_MODE_SELECT = 0x0F;
            internal const int CEX_LOCK_MODE = 0x10;
            internal const int CEX_SCAN_STEP_SIZE = 0x11;
            internal const int CEX_OUTPUT_MODE = 0x14;
            internal const int TUNING_STEP_TIME = 0x16;
            internal const int TUNING_GAIN_DELAY = 0x17;
            internal const int IMD_FILTER_FREQUENCY = 0x2B;
            internal const int CEX_OUTPUT_PHASE_OFFSET = 0x2C;
            internal const int USER_POWER_CORRECTION_COEFF = 0x2D;
            internal const int USER_MAX_POWER_MEMORY_MODE = 0x31;
            internal const int AUTO_FREQ_FIXED_MEMORY_MODE = 0x33;
            internal const int VARIABLE_TO_FIXED_MODE = 0x34;
            internal const int USER_FILTER_UPDATE_RATE = 0x35;
            internal const int DUAL_PULSING_CONTROLS = 0x36;
            internal const int FAST_DAQ_CONTROLS = 0x37;
            internal const int FAST_DAQ_DATA_STATUS = 0x38;
            internal const int FAST_DAQ_DATA = 0x39;
            internal const int POWER_EDGE_RAMP_TIME = 0x3A;
            internal const int PROCESS_STATS = 0x3C;
            internal const int FAST_IGNITION_SWEEP_TIME = 0x3E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommand.
        /// </summary>
        internal static class AEBusCommand
        {
            internal static class ColdfireConsole
            {
                internal const int HOST_PORT = 1;
                internal const int FLASH_PORT = 2;
                internal const int ETHERNET_PORT = 4;
            }
            internal static class ColdfireConsoleEnabled
            {
                internal const int ENABLED = 1;
            }
            internal static class CommandTypes
            {
                internal const int EXTENDED_COMMAND = 0xCF;
            }
            internal static class SubCommandType
            {
                internal const int USER_CARD_SCALING_MODE_WRITE_READ_USER_CARD_SCALING_FACTOR_REFLECTED_POWER = 0x0E;
                internal const int USER_CARD_SCALING_MODE_READ_USER_CARD_SCALING_FACTOR_DELIVERED_POWER = 0x0F;
                internal const int USER_CARD_SCALING_MODE_READ_USER_CARD_SCALING_FACTOR_DC_BIAS_INPUT = 0x11;
                internal const int LOGGING_COMMANDS_ENABLE_DATA_LOGGING_READ = 0x15;
                internal const int LOGGING_COMMANDS_EVENT_CONFIG_READ = 0x16;
                internal const int LOGGING_COMMANDS_INTERFACE_COMMAND = 0x17;
                internal const int LOGGING_COMMANDS_DATA_LOGGING_READ = 0x18;
                internal const int LOGGING_COMMANDS_SWEEPLOG_PAGE_READ = 0x1B;
                internal const int CEX_COMMAND_READ_OUTPUT_PHASE_OFFSET = 0x1D;
                internal const int DC_SECTION_FPGA_READ = 0x27;
                internal const int EXTENDED_NON_VOLATILE_FAULT_STATUS_READ = 0x30;
                internal const int CEX_COMMAND_WRITE_READ_OUTPUT_AMPLITUDE_SCALE_FACTOR = 0x32;
                internal const int CEX_COMMAND_READ_OUTPUT_PHASE_CALIBRATION_VALUE = 0x33;
                internal const int DC_SECTION_MONITORING_BUCK_LEM = 0x41;
                internal const int DC_SECTION_MONITORING_DC_VOLTAGE = 0x42;
                internal const int DC_SECTION_MONITORING_DC_CURRENT = 0x43;
                internal const int DC_SECTION_MONITORING_DC_POWER = 0x44;
                internal const int DC_SECTION_MONITORING_UPDATE_LATCHED_DC_FAULT_LOG = 0x45;
                internal const int FAST_DATA_ACQUISITION_DEBUG = 0x4E;
                internal const int CONFIGURATION_COMMANDS_CONFIG_ERROR_LOG = 0xE1;
                internal const int BUCKS_CONFIGURATION_FILE_OPERATION_READ_DATA_REQUEST = 0xE4;
                internal const int BUCKS_CONFIGURATION_FILE_OPERATION_READ_DATA_LENGTH = 0xE5;
                internal const int BUCKS_CONFIGURATION_FILE_OPERATION_ERASE_REQUEST = 0xE6;
                internal const int CALIBRATION_COMMANDS_ENABLE_CALIBRATION_MODE = 0xF9;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusWriteCommand.
        /// </summary>
        internal static class AEBusWriteCommand
        {
            internal const int THERMISTOR_TEMP_AQQUISITION = 0xE4;
            internal const int NEW_FREQUENCY_COMMAND = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommLibraryVFP.
        /// </summary>
        internal static class AECommLibraryVFP
        {
            internal const int AEBUSRET_SUCCESS = 0;
            internal const int VFP_RECIPE_PARAM_NO_STEPS_IN_RECIPE = 0;
            internal const int VFP_RECIPE_PARAM_STEP_TYPE = 0;
            internal const int VFP_RECIPE_READ = 0;
            internal const int DEBUG_STATUS_MAIN_BOOST_SPI = 1;
            internal const int UCVFP_FPGA_REVISION = 1;
            internal const int VFP_GET_PULSE_FREQ_DUTYCYCLE_TENTH = 1;
            internal const int VFP_RECIPE_EDIT = 1;
            internal const int VFP_RECIPE_EDIT_MULTI_LEVEL_HIGH = 1;
            internal const int VFP_RECIPE_GET_STATUS = 1;
            internal const int VFP_RECIPE_PARAM_RECIPE_ITERATION = 1;
            internal const int VFP_RECIPE_PARAM_STEP_DURATION = 1;
            internal const int VFP_RECIPE_EDIT_MULTI_LEVEL_LOW = 2;
            internal const int VFP_RECIPE_PARAM_STEP_SETPOINT = 2;
            internal const int DEBUG_STATUS_BUCK_SPI = 3;
            internal const int VFP_RECIPE_PARAM_STEP_RAMP_MODE = 3;
            internal const int DEBUG_STATUS_RF_CNTRL_SPI = 4;
            internal const int UCVFP_BOOTLOADER_REVISION = 4;
            internal const int VFP_RECIPE_PARAM_STEP_RAMP_RATE = 4;
            internal const int UCVFP_COLDFIRE_TOP_LEVEL_FPGA_VERSION = 5;
            internal const int VFP_RECIPE_PARAM_STEP_FREQ_MODE = 5;
            internal const int UCVFP_COMMUNICATION_APP_FW_REVISION = 6;
            internal const int VFP_RECIPE_PARAM_STEP_FREQUENCY = 6;
            internal const int UCVFP_COMMUNICATION_BOOT_FW_REVISION = 7;
            internal const int UCVFP_COMMUNICATION_FPGA_REVISION = 8;
            internal const int UCVFP_DCCONTROL_MAIN_FPGA_REVISION = 9;
            internal const int UCVFP_DCCONTROL_BOOST_FPGA_REVISION = 0x0A;
            internal const int UCVFP_DCCONTROL_BUCK_FPGA_REVISION = 0x0B;
            internal const int UCVFP_RFCONTROL_FPGA_REVISION = 0x0C;
            internal const int UCVFP_FRONT_PANEL_APP_FW_REVISION = 0x0D;
            internal const int UCVFP_FRONT_PANEL_BOOT_FW_REVISION = 0x0E;
            internal const int UCVFP_CONFIG_FILE_VERSION_1 = 0x0F;
            internal const int AEBUSCMD_READ_DEBUG_STATUS = 0xB5;
            internal const int AEBUSCMD_VFP_MEASUREMENT_V_DATA = 0xB6;
            internal const int AEBUSCMD_VFP_READ_AXIO_LATCH_OUTPUTS = 0xB7;
            internal const int AEBUSCMD_EDIT_DOWNLOAD_RECIPE = 0xBC;
            internal const int AEBUSCMD_RECIPE_CONTROL = 0xBD;
            internal const int AEBUSCMD_VFP_EEPROM_READ = 0xBE;
            internal const int AEBUSCMD_VFP_LOOP_CONTROL_MODE = 0xC0;
            internal const int VFP_LOOP_CONTROL_GET_CONTROL_MODE = 0xC0;
            internal const int AEBUSCMD_VFP_PULSE_FREQUENCY_CONTROL = 0xC1;
            internal const int AEBUSCMD_VFP_PULSE_DUTY_CYCLE_CONTROL = 0xC4;
            internal const int AEBUSCMD_VFP_READ_REGISTER = 0xC6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEFHoppingState.
        /// </summary>
        internal static class AEFHoppingState
        {
            internal const int STATE_POS = 1;
            internal const int STATE_NEG = 2;
            internal const int STATE_EITHER = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEPulsingState.
        /// </summary>
        internal static class AEPulsingState
        {
            internal const int STATE0 = 0;
            internal const int STATE1 = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandSet.
        /// </summary>
        internal static class CommandSet
        {
            internal const int FastIgnition = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ControlLoopStatusResponseByte.
        /// </summary>
        internal static class ControlLoopStatusResponseByte
        {
            internal const int ByteOne = 0;
            internal const int ByteTwo = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ControlLoopStatusResponseByteOneBits.
        /// </summary>
        internal static class ControlLoopStatusResponseByteOneBits
        {
            internal const int DissipationLimit = 1;
            internal const int PACurrentLimit = 2;
            internal const int ReflectedLimit = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ControlLoopStatusResponseByteTwoBits.
        /// </summary>
        internal static class ControlLoopStatusResponseByteTwoBits
        {
            internal const int PowerLimit = 3;
            internal const int ExciterCurrentLimit = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FormMain.
        /// </summary>
        internal static class FormMain
        {
            internal static class Statuses
            {
                internal const int MSTATUS_OK = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Frequency.
        /// </summary>
        internal static class Frequency
        {
            internal static class FastIgnition
            {
                internal const int GetRampTime = 0x3F;
                internal const int GetEdgeRampTime = 0x40;
                internal const int GetPulsingMeasuredParameters = 0x41;
                internal const int GetStatisticsTimeWindow = 0x44;
                internal const int GetPulsingWarningErrorThreshold = 0x45;
                internal const int GetPulsingStatusInfo = 0x46;
                internal const int GetStatisticsSampleCount = 0x47;
                internal const int GetStatisticsMaskTime = 0x49;
                internal const int GetStatisticsInfo = 0x4A;
                internal const int GetIgnitionModeTuningBounds = 0x4C;
                internal const int GetPulsingMeasurementParameters = 0x4D;
                internal const int GetGammaAverageMaskTime = 0x51;
                internal const int GetStatisticsConfigInfo = 0x56;
                internal const int GetPulseBoostConfigValues = 0x57;
                internal const int GetModelBasedValues = 0x59;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE.
        /// </summary>
        internal static class LOGGING_COMMANDS_EVENT_CONFIG_EVENT_BYTE
        {
            internal const int ENABLE_1 = 1;
            internal const int EVENT_POLARITY_2 = 2;
            internal const int TIME_BASE_3 = 3;
            internal const int PRE_TRIGGER_NUMBER_4 = 4;
            internal const int POST_TRIGGER_NUMBER_5 = 5;
            internal const int RF_LOGGING_MODE_6 = 6;
            internal const int NUMBER_OF_COMMANDS_7 = 7;
            internal const int COMMANDS_8 = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MultiLevelPulsing.
        /// </summary>
        internal static class MultiLevelPulsing
        {
            internal static class States
            {
                internal const int STATE_0 = 0;
                internal const int STATE_1 = 1;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ProcessStatusResponseByte.
        /// </summary>
        internal static class ProcessStatusResponseByte
        {
            internal const int ByteOne = 0;
            internal const int ByteTwo = 1;
            internal const int ByteThree = 2;
            internal const int ByteFour = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ProcessStatusResponseByteFourBits.
        /// </summary>
        internal static class ProcessStatusResponseByteFourBits
        {
            internal const int CEXEnabled = 4;
            internal const int Fault = 5;
            internal const int Warning = 6;
            internal const int CEXFsmStateSynchFpgaInterfaceWrapper = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ProcessStatusResponseByteOneBits.
        /// </summary>
        internal static class ProcessStatusResponseByteOneBits
        {
            internal const int Tuned = 0;
            internal const int RecipeRun = 3;
            internal const int PulseRamping = 4;
            internal const int RFOn = 5;
            internal const int InSetpoint = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ProcessStatusResponseByteThreeBits.
        /// </summary>
        internal static class ProcessStatusResponseByteThreeBits
        {
            internal const int TuneStateState1 = 0;
            internal const int ProtectionLimit = 5;
            internal const int SetpointState1 = 6;
            internal const int TuningEnabledState1 = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ProcessStatusResponseByteTwoBits.
        /// </summary>
        internal static class ProcessStatusResponseByteTwoBits
        {
            internal const int FrequencyRamping = 1;
            internal const int FrequencyRampingState1 = 2;
            internal const int TuningEnabled = 4;
            internal const int PulsingEnabled = 5;
            internal const int ArcEnabled = 6;
            internal const int InterlockLatched = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RetVal_CSerMaster.
        /// </summary>
        internal static class RetVal_CSerMaster
        {
            internal const int AE_RTN_OK = 0;
            internal const int AE_RTN_FAIL = -1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnCode.
        /// </summary>
        internal static class ReturnCode
        {
            internal const int OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VeritySE.
        /// </summary>
        internal static class VeritySE
        {
            internal static class FastIgnitionStates
            {
                internal const int ON = 0;
            }
            internal static class MultiLevelPulsingEdgeRampingModes
            {
                internal const int TIME = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as arcManagementPacketType.
        /// </summary>
        internal static class arcManagementPacketType
        {
            internal const int GetEventsPerRun = 1;
            internal const int GetEventsPerSecond = 2;
            internal const int GetSuppresionTime = 3;
            internal const int GetReflectedPowerDetectionMode = 4;
            internal const int GetExternalInputMode = 5;
            internal const int GetRFPowerLatchState = 6;
            internal const int GetOutputSignalControl = 7;
            internal const int GetInitialDelay = 8;
            internal const int GetSetpointDelay = 9;
            internal const int GetNumAttempts = 0x0A;
            internal const int GetReflectionCoefficientWindow = 0x0B;
            internal const int GetCumulativeEvents = 0x0C;
            internal const int GetGammaDetectionMode = 0x0D;
            internal const int GetReflectedThreshold = 0x0E;
            internal const int GetReflectedThresholdDelay = 0x0F;
            internal const int GetLowReflectedPowerThreshold = 0x11;
            internal const int GetLowPowerThresholdDelay = 0x12;
            internal const int GetSuppressionSetpoint = 0x13;
            internal const int GetSuppressionDeltaTime = 0x14;
            internal const int GetSuppressionRampTime = 0x15;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as configFileDNLDPacketType.
        /// </summary>
        internal static class configFileDNLDPacketType
        {
            internal const int GetConfigRev2 = 0x10;
            internal const int GetRevNumberComConfig1 = 0x11;
            internal const int GetRevNumberComConfig2 = 0x12;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as networkPacketType.
        /// </summary>
        internal static class networkPacketType
        {
            internal const int GetIPAddress = 0;
            internal const int GetDefaultGateway = 1;
            internal const int GetSubnetMask = 2;
            internal const int GetMacID = 3;
            internal const int GetPHYStatus = 4;
            internal const int GetEnableDHCPState = 8;
            internal const int GetDomainName = 0xC8;
            internal const int GetDNSIPAddress = 0xCA;
            internal const int GetDNSConfigState = 0xCB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as perfMonitorPacketType.
        /// </summary>
        internal static class perfMonitorPacketType
        {
            internal const int DisplayAll = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as systemPacketType.
        /// </summary>
        internal static class systemPacketType
        {
            internal const int FaultName = 0x5C;
        }
    }
}

namespace VFP
{
    /// <summary>
    /// AE Bus codes of this device that its methods name as PulseState.
    /// </summary>
    internal static class PulseState
    {
        internal const int LOW = 0;
    }
}
