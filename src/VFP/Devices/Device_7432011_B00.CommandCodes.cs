namespace VFP.Devices
{
    partial class Device_7432011_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEActiveEEPROM.
        /// </summary>
        internal static class AEActiveEEPROM
        {
            internal const int UseColdFireEEPROM = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AESignCmdType.
        /// </summary>
        internal static class AESignCmdType
        {
            internal const int DigitalSignatureReadKey = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BusCommand.
        /// </summary>
        internal static class BusCommand
        {
            internal const int AE_ADDRESSED_TEST_COMMAND = 0x57;
            internal const int AE_EEPROM_WRITE = 0x5A;
            internal const int AE_ENABLE_SET = 0x5C;
            internal const int AE_TUNING_FREQEUNCY_SET = 0x5D;
            internal const int AE_SEND_DUTY_CYCLE = 0x60;
            internal const int AE_MEASUREMENT_CM_CF_SET = 0x62;
            internal const int AE_FREQUENCY_CONFIG = 0x76;
            internal const int AE_PERF_MON_RESET = 0x7E;
            internal const int AE_HISTORY_GET = 0x82;
            internal const int AE_LAST_SAVED_GET = 0x84;
            internal const int AE_TUNING_TIMEOUT_GET = 0x8A;
            internal const int AE_WATCHDOG_TIMER_GET = 0x8B;
            internal const int AE_BUS_TIMEOUT_GET = 0x8C;
            internal const int AE_MINIMUM_TUNING_FREQUENCY_GET = 0x90;
            internal const int AE_MAXIMUM_TUNING_FREQUENCY_GET = 0x91;
            internal const int AE_TUNING_START_FREQUENCY_GET = 0x92;
            internal const int AE_FREQUENCY_MODE_GET = 0x94;
            internal const int RAMP_GET = 0x97;
            internal const int AE_RETUNING_THRESHOLD_GET = 0x9E;
            internal const int AE_TUNE_TIME_READBACK_GET = 0x9F;
            internal const int AE_TUNE_DELAY_READBACK_GET = 0xA0;
            internal const int AE_EEPROM_READ = 0xBE;
            internal const int AE_SIGN_GET_CTRL = 0xCC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ColdFireControlCardBlockOffset.
        /// </summary>
        internal static class ColdFireControlCardBlockOffset
        {
            internal const int Main = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ErrorCodes.
        /// </summary>
        internal static class ErrorCodes
        {
            internal const int NoError = 0;
            internal const int Fault = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as EthernetConfigSubCommand.
        /// </summary>
        internal static class EthernetConfigSubCommand
        {
            internal const int IPAddress = 0;
            internal const int DefaultGateway = 1;
            internal const int SubnetMask = 2;
            internal const int MACID = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FrequencyConfigSubCommand.
        /// </summary>
        internal static class FrequencyConfigSubCommand
        {
            internal const int FREQUENCY_STEP_MINIMUM = 1;
            internal const int FREQUENCY_STEP_MAXIMUM = 2;
            internal const int FREQUENCY_STEP_GAIN_UP = 3;
            internal const int FREQUENCY_STEP_GAIN_DOWN = 4;
            internal const int GAMMA_THRESHOLD = 6;
            internal const int MAX_TUNING_COUNT = 8;
            internal const int IGNITION_TUNING_MODE = 0x0F;
            internal const int LOCK_MODE = 0x10;
            internal const int MAXIMUM_STEP_SIZE = 0x11;
            internal const int CEX_OUTPUT_MODE = 0x14;
            internal const int GAMMA_THRESHOLD_LABEL = 0x15;
            internal const int TUNING_STEP_TIME = 0x16;
            internal const int TUNING_GAIN_DELAY = 0x17;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GeneratorCommand.
        /// </summary>
        internal static class GeneratorCommand
        {
            internal const int FixedFreqSensor = 0xA1;
            internal const int ProcessStatus = 0xA2;
            internal const int ExternalFeedback = 0xA8;
            internal const int UserPowerLimit = 0xA9;
            internal const int UserReflectedLimit = 0xAA;
            internal const int UserExtFeedLimit = 0xAB;
            internal const int UserPulsingConfig = 0xAC;
            internal const int PowerDissipation = 0xAD;
            internal const int DACState = 0xAE;
            internal const int UserCardLatchRead = 0xB4;
            internal const int CEXReadOnboardMotherBoardADC = 0xB5;
            internal const int MeasurementData = 0xB6;
            internal const int UserCardLatchState = 0xB7;
            internal const int EEPROM = 0xBE;
            internal const int UserPulseFrequency = 0xC1;
            internal const int UserPulseDutyCycle = 0xC4;
            internal const int TechSoftwareRev = 0xC6;
            internal const int ArcConfig = 0xC7;
            internal const int FaultWarningStringRequest = 0xCC;
            internal const int LANConfig = 0xCC;
            internal const int PerformanceMonitoring = 0xCF;
            internal const int TechnicianDiagnostics = 0xCF;
            internal const int TuningLogContents = 0xCF;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GeneratorHardware.
        /// </summary>
        internal static class GeneratorHardware
        {
            internal const int FPGAMotherboard = 1;
            internal const int Coldfire = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as HistorySubCommand.
        /// </summary>
        internal static class HistorySubCommand
        {
            internal const int COLDFIRE_BOOTLOADER_FIRMWARE_NUMBER = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MainBlockLocation.
        /// </summary>
        internal static class MainBlockLocation
        {
            internal const int PINCode = 0x18;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MemAddressAccessMode.
        /// </summary>
        internal static class MemAddressAccessMode
        {
            internal const int Garbage = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModuleID.
        /// </summary>
        internal static class ModuleID
        {
            internal const int ColdFireControlCard = 0x43;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PerformanceMonitoredStatistics.
        /// </summary>
        internal static class PerformanceMonitoredStatistics
        {
            internal const int Last = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PerformanceMonitoring.
        /// </summary>
        internal static class PerformanceMonitoring
        {
            internal const int PerformanceMonitorStatistics = 4;
            internal const int MemoryAddressValues = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StringRequest.
        /// </summary>
        internal static class StringRequest
        {
            internal const int RequestString = 0x5C;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SubCommand.
        /// </summary>
        internal static class SubCommand
        {
            internal const int PulseMasterSlaveMode = 1;
            internal const int PulseSyncOut = 2;
            internal const int PulseSyncInputDelay = 4;
            internal const int PulseMemoryMode = 5;
            internal const int PulseExplicitEnableMode = 6;
            internal const int PulseEnabled = 7;
            internal const int PulseArcManagementMode = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechDiagnosticsSubCommand.
        /// </summary>
        internal static class TechDiagnosticsSubCommand
        {
            internal const int ReadACLineVoltages = 9;
            internal const int UserCardSetpointInputGainOffset = 0x0C;
            internal const int UserCardForwardPowerGainOffset = 0x0D;
            internal const int UserCardReflectedPowerGainOffset = 0x0E;
            internal const int UserCardDeliveredPowerGainOffset = 0x0F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TestSubCommand.
        /// </summary>
        internal static class TestSubCommand
        {
            internal const int SET_USER_CARD_REFLECTED_POWER_GAIN_OFFSET = 7;
            internal const int SET_USER_CARD_DELIVERED_POWER_GAIN_OFFSET = 8;
            internal const int SET_USER_CARD_DC_BIAS_INPUT_GAIN_OFFSET = 0x0A;
            internal const int TUNING_LOG_MODE = 0x0B;
            internal const int LOG_BUFFER_CTRL = 0x15;
            internal const int LOG_EVENT_DEF = 0x16;
            internal const int COMM_INTERFACE_CTRL = 0x17;
            internal const int RF_DRIVE_STATUS_OVERRIDE = 0x19;
            internal const int SWEEP_LOG = 0x1B;
            internal const int SET_CEX_PHASE_OFFSET = 0x1D;
            internal const int SET_RF_BIAS_DAC_CAL_VALUES = 0x1E;
            internal const int SET_THERMISTOR_RESISTANCE_CORRECTION = 0x20;
            internal const int SET_THERMISTOR_DELTA_TEMPERATURE = 0x21;
            internal const int DC_VOLTAGE_OFFSET_CALIBRATION = 0x22;
            internal const int DC_CURRENT_OFFSET_CALIBRATION = 0x23;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuneLogConstants.
        /// </summary>
        internal static class TuneLogConstants
        {
            internal const int MaxEntries = 0x40;
            internal const int ConvertToPercentFactor = 0x64;
        }
    }
}
