namespace VFP.Devices
{
    partial class Device_7434763_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommands.
        /// </summary>
        internal static class AECommands
        {
            internal static class CommandGroup
            {
                internal const int EXTENDED_RAMPING_AND_ON_OFF_SPECIAL_COMMANDS = 0x1A;
                internal const int Remote_Recipe_Activation_Commands = 0x1C;
                internal const int Setpoint_Ramping = 0x1F;
                internal const int CEX_Phase_Offset_Command = 0x20;
                internal const int Arc_Configuration_Commands = 0x24;
                internal const int Frequency_Tuning_Timeout_Commands = 0x26;
                internal const int Watchdog_and_AEBus_Communications_Configuration_Commands = 0x27;
                internal const int Frequency_Tuning_Start_Frequency = 0x2E;
                internal const int Frequency_Mode_selector = 0x30;
                internal const int Retuning_Thresholds = 0x3A;
                internal const int Tune_Delay_Command = 0x3C;
                internal const int Fixed_Frequency_Command = 0x3D;
                internal const int Power_MOSFET_Switch_Commands = 0x42;
                internal const int Serial_Port_Configuration_Command = 0x45;
                internal const int RTC_Configuration_Command = 0x46;
                internal const int Ethernet_Configuration_Commands = 0x47;
                internal const int Subcomands_for_SPI_Bus_DAC_Driver = 0x50;
                internal const int MaskedFaultsCommands = 0x52;
                internal const int User_Card_Digital_Card_Output_Latch_Register_Commands = 0x53;
                internal const int Performance_Monitor_Register_Setting_Commands = 0x57;
            }
            internal static class CommandGroup242_SubCommands
            {
                internal const int PULSING_ARC_MANAGEMENT_MODE = 8;
                internal const int SLAVE_MAX_ON_TIME = 9;
                internal const int PULSE_SYNC_OUTPUT_MODE = 0x0A;
                internal const int SLAVE_PULSING_DUTY_CYCLE = 0x0B;
                internal const int PULSE_SYNC_TO_SLAVES_DELAY = 0x0C;
                internal const int SLAVES_OFF_STATE_DELAY = 0x0D;
                internal const int INPUT_SYNC_FAULT_TIMEOUT = 0x12;
                internal const int SLAVE_OFF_STATE_MAX_ON_TIME = 0x13;
            }
            internal static class CommandGroup251_SubCommands
            {
                internal const int PerformanceMonitorStatisticsReset = 1;
                internal const int MemAddressSubCommand = 2;
                internal const int UserSPGainOffsetSubCommand = 5;
                internal const int UserForwardPowerGainOffsetSubCommand = 6;
                internal const int UserReflectedPowerGainOffsetSubCommand = 7;
            }
            internal static class RampingSubCommand
            {
                internal const int HighLevelRampUpDown = 1;
                internal const int Ramping_Memory_Mode = 2;
                internal const int LowLevelRampUpDown = 4;
                internal const int Ramping_Configuration_Mode = 5;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEStatusCodes.
        /// </summary>
        internal static class AEStatusCodes
        {
            internal const int AE_OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AESystemMemory.
        /// </summary>
        internal static class AESystemMemory
        {
            internal const int Adaptive = 1;
            internal const int QueryMode = 2;
            internal const int User = 4;
            internal const int GET_RAMPING_CONFIG_MODE = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AE_COMMAND.
        /// </summary>
        internal static class AE_COMMAND
        {
            internal const int GET_SET_MEMORY = 0x97;
            internal const int GET_RETUNING_THRESHOLD = 0x9E;
            internal const int GET_TUNE_TIME = 0x9F;
            internal const int GET_TUNE_DELAY = 0xA0;
            internal const int GET_FIXED_FREQUENCY = 0xA1;
            internal const int GET_PROCESS_STATUS = 0xA2;
            internal const int GET_FAN_SPEED = 0xA3;
            internal const int GET_FORWARD_POWER = 0xA4;
            internal const int GET_EXTERNAL_FEEDBACK = 0xA8;
            internal const int GET_USER_LIMITS = 0xA9;
            internal const int GET_USER_REFLECTED_LIMITS = 0xAA;
            internal const int GET_USER_EXTERNAL_FEEDBACK_SETTINGS = 0xAB;
            internal const int GET_PULSING_PARAMETERS = 0xAC;
            internal const int GET_POWER_DISSIPATION = 0xAD;
            internal const int QUERY_DAC = 0xAE;
            internal const int STAT = 0xB4;
            internal const int SPI_ACQUISITION = 0xB5;
            internal const int QUERY_MEASUREMENT_BOARD = 0xB6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AdvFault.
        /// </summary>
        internal static class AdvFault
        {
            internal const int ErrorLogging = 0xE1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BoardMeasurement.
        /// </summary>
        internal static class BoardMeasurement
        {
            internal const int UNCORRECTED_V = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BusAddresses.
        /// </summary>
        internal static class BusAddresses
        {
            internal const int UserBoard = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXControlCommand.
        /// </summary>
        internal static class CEXControlCommand
        {
            internal const int PhaseOffsetErrorCalibration = 0x1D;
            internal const int OutputAmplitudeScaleFactorScalingFactor = 0x32;
            internal const int OutputPhaseCalibration = 0x33;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandIDs.
        /// </summary>
        internal static class CommandIDs
        {
            internal const int Config = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ConfigFileAccess.
        /// </summary>
        internal static class ConfigFileAccess
        {
            internal const int ConfigFileData = 0xE4;
            internal const int ConfigFileLength = 0xE5;
            internal const int EraseStatus = 0xE6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ConfigureCommand.
        /// </summary>
        internal static class ConfigureCommand
        {
            internal const int InternalCommunicationLog = 0x15;
            internal const int InternalLoggingEvents = 0x16;
            internal const int CommunicationInterface = 0x17;
            internal const int InternalLoggingData = 0x18;
            internal const int SweepLog = 0x1B;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ConfigureUserReadback.
        /// </summary>
        internal static class ConfigureUserReadback
        {
            internal const int GetUserCardReflectedPowerGainOffset = 0x0E;
            internal const int GetUserCardDeliveredPowerGainOffset = 0x0F;
            internal const int GetUserCardDCBiasInputGainOffset = 0x11;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Constants.
        /// </summary>
        internal static class Constants
        {
            internal static class APP_ERR
            {
                internal const int APP_ERR_OK = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DACDevice.
        /// </summary>
        internal static class DACDevice
        {
            internal const int Power_Control_DAC = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DCSectionAccessCommand.
        /// </summary>
        internal static class DCSectionAccessCommand
        {
            internal const int BuckLEMCurrent = 0x41;
            internal const int DCVoltage = 0x42;
            internal const int DCCurrent = 0x43;
            internal const int DCPower = 0x44;
            internal const int DCLatchedFaultLog = 0x45;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DebugModeCommand.
        /// </summary>
        internal static class DebugModeCommand
        {
            internal const int FastDAQReadDebugValues = 0x4E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ErrorCode.
        /// </summary>
        internal static class ErrorCode
        {
            internal const int FormComplete = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ExternalFeedbackConfig.
        /// </summary>
        internal static class ExternalFeedbackConfig
        {
            internal const int EXTERNAL_LIMIT = 0;
            internal const int EXTERNAL_MAX_COUNTS = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FPGAAccessCommand.
        /// </summary>
        internal static class FPGAAccessCommand
        {
            internal const int DCSectionFPGA = 0x27;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FanAccessCommand.
        /// </summary>
        internal static class FanAccessCommand
        {
            internal const int SmokeDetector = 0x31;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FanSpeed.
        /// </summary>
        internal static class FanSpeed
        {
            internal const int QUERY_FSTACH = 0;
            internal const int QUERY_FRPM = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FixedFrequency.
        /// </summary>
        internal static class FixedFrequency
        {
            internal const int NORMAL = 0;
            internal const int UPPER_SWEEP = 2;
            internal const int LOWER_SWEEP = 3;
            internal const int PULSE_HIGH = 4;
            internal const int PULSE_LOW = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FunctionCode.
        /// </summary>
        internal static class FunctionCode
        {
            internal const int GetSyncTechAutoBeginAddress = 2;
            internal const int GetSyncTechAutoCableTerminationCmd = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FunctionCode07612.
        /// </summary>
        internal static class FunctionCode07612
        {
            internal const int FIRST_STATE_CONFIGURABLE_IGNITION_PARAMETERS = 0;
            internal const int FIRST_STATE_FAST_IGNITION_MODE_READ = 0;
            internal const int FIRST_STATE_TUNING_MAX_TIME_READ = 0;
            internal const int Fixed_Frequency_Ramp_Write = 0;
            internal const int GET_CONFIG_CHECKSUM = 0;
            internal const int TUNING_MASK_TIME_READ = 0;
            internal const int FIRST_STATE_ACTUAL_TUNING_MASK_TIME_READ = 1;
            internal const int SECOND_STATE_CONFIGURABLE_IGNITION_PARAMETERS = 1;
            internal const int SECOND_STATE_FAST_IGNITION_MODE_READ = 1;
            internal const int SECOND_STATE_TUNING_MAX_TIME_READ = 1;
            internal const int SPT_MASK_READ = 1;
            internal const int Second_State_Fixed_Frequency_Ramp_Write = 1;
            internal const int Loop_Coefficient = 2;
            internal const int SECOND_STATE_TUNING_MASK_TIME_READ = 2;
            internal const int Model_Parameters = 3;
            internal const int SECOND_STATE_ACTUAL_TUNING_MASK_TIME_READ = 3;
            internal const int Model1_Thresholds = 4;
            internal const int Gamma_Reference = 0x0A;
            internal const int Gamma_Reference_Real = 0x0B;
            internal const int Gamma_Reference_Img = 0x0C;
            internal const int Second_State_Gamma_Threshold = 0x16;
            internal const int Model_Timer = 0x17;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FunctionCode_30251.
        /// </summary>
        internal static class FunctionCode_30251
        {
            internal const int Get_Sync_Tech_Auto_Cmd = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ISAResponseCodes.
        /// </summary>
        internal static class ISAResponseCodes
        {
            internal const int OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InformationPINPages.
        /// </summary>
        internal static class InformationPINPages
        {
            internal const int EXTENDED_PIN = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MaskedFaultsCommand.
        /// </summary>
        internal static class MaskedFaultsCommand
        {
            internal const int NonVolatileFaultNVLog = 0x30;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedState.
        /// </summary>
        internal static class ModelBasedState
        {
            internal const int SECOND_STATE = 0;
            internal const int FIRST_STATE = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PARAM.
        /// </summary>
        internal static class PARAM
        {
            internal const int IDX_0 = 0;
            internal const int IDX_2 = 2;
            internal const int IDX_4 = 4;
            internal const int SIZE4 = 4;
            internal const int IDX_6 = 6;
            internal const int IDX_8 = 8;
            internal const int IDX_12 = 0x0C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Power_Control_DAC_Channel.
        /// </summary>
        internal static class Power_Control_DAC_Channel
        {
            internal const int State_1 = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingParameters.
        /// </summary>
        internal static class PulsingParameters
        {
            internal const int GET_MASTER_SLAVE_MODE = 1;
            internal const int GET_SYNC_OUTPUT = 2;
            internal const int GET_SYNC_INPUT_DELAY = 4;
            internal const int QUERY_MODE = 5;
            internal const int GET_EXPLICIT_ENABLE = 6;
            internal const int QUERY_PULSE_ENABLED = 7;
            internal const int QUERY_ARC_MODE = 8;
            internal const int QUERY_SLAVE_MAXONTIME = 9;
            internal const int GET_SYNC_OUTPUT_TYPE = 0x0A;
            internal const int QUERY_SLAVE_DUTYCYCLE = 0x0B;
            internal const int GET_SYNC_DELAY_PULSE_LOW = 0x0C;
            internal const int GET_SYNC_DELAY_PULSE_HIGH = 0x0D;
            internal const int GET_MINIMUM_FREQUENCY = 0x0E;
            internal const int GET_MAXIMUM_FREQUENCY = 0x0F;
            internal const int GET_MINIMUM_DUTY_CYCLE = 0x10;
            internal const int GET_MAXIMUM_DUTY_CYCLE = 0x11;
            internal const int GET_SYNC_INPUT_FAULT_TIMEOUT = 0x12;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingState.
        /// </summary>
        internal static class PulsingState
        {
            internal const int PULSE_HIGH = 1;
            internal const int PULSE_LOW = 2;
            internal const int UNSPECIFIED = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnCode.
        /// </summary>
        internal static class ReturnCode
        {
            internal const int SUCCESS = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SPIBoard.
        /// </summary>
        internal static class SPIBoard
        {
            internal const int MOTHERBOARD_ADC = 0;
            internal const int MAIN_BOOST = 1;
            internal const int RF_CONTROL_ADC = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as STATCommand.
        /// </summary>
        internal static class STATCommand
        {
            internal const int TYPE_INPUT_LATCH_DATA = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SubCommands_30251.
        /// </summary>
        internal static class SubCommands_30251
        {
            internal const int Get_Model_Based = 0x59;
            internal const int GET_MODEL_BASED_DETUNE_ANGLE = 0x59;
            internal const int GET_MODEL_BASED_INITIAL_GAMMA_THRESHOLD = 0x59;
            internal const int FixedRampRead = 0x5D;
            internal const int GET_TUNING_MASK_TIME = 0x5E;
            internal const int GET_CONFIGURABLE_IGNITION_PARAMETERS = 0x6F;
            internal const int GET_TUNING_DELAY = 0x70;
            internal const int GET_FAULT_LOG_TUNING_DELAY = 0x74;
            internal const int SPT_MASK = 0x75;
            internal const int GET_PULSING_RAMP_TIME = 0x7E;
            internal const int GET_PULSE_FREQUENCY_DUTY_CYCLE_COMBO = 0x7F;
            internal const int GET_STATE_FAST_IGNITION_MODE = 0x88;
            internal const int GET_CONTINUOUS_SWEEP_ENABLED = 0x8A;
            internal const int GET_TUNING_MAX_TIME = 0xA5;
            internal const int GET_CONFIG_CHECKSUM = 0xE3;
            internal const int GET_SYNC_TECH = 0x12E;
        }
    }
}
