namespace VFP.Devices
{
    partial class Device_7434711_A00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int id_PID = 3;
        internal const int TABLE_CHECKSUM_SIZE = 4;
        internal const int DIGITAL_SIGNATURE_SIZE = 0x10;
        internal const int MAX_EEPROM_DATA_SIZE = 0xF8;

        /// <summary>
        /// AE Bus codes of this device that its methods name as AuthenticationLevel.
        /// </summary>
        internal static class AuthenticationLevel
        {
            internal const int Programmer = 4;
        }

        /// <summary>
        /// Config sub command of the EEPROM (CFG) commands: 3 selects the product platform table,
        /// as GetEEPROM (0xBE) sends it.
        /// </summary>
        internal static class CFGSubCommand
        {
            internal const byte ProductPlatformFileCodeVersions = 3;
        }

        /// <summary>
        /// Module sub command that follows the config sub command of an EEPROM write: 0 for the
        /// formatted module EEPROM.
        /// </summary>
        internal static class GPIntHwSubCommand
        {
            internal const byte FormattedModuleEEPROM = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BootSubCommand.
        /// </summary>
        internal static class BootSubCommand
        {
            internal const int BootCommand = 0x63;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CalibartionSubCommand.
        /// </summary>
        internal static class CalibartionSubCommand
        {
            internal const int CalMode = 0xF9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CexSubCommand.
        /// </summary>
        internal static class CexSubCommand
        {
            internal const int SetCexPhaseOffsetCal = 0x1D;
            internal const int SetCexOutputAmplitudeScalefactor = 0x32;
            internal const int SetCexOutputPhaseCal = 0x33;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Command.
        /// </summary>
        internal static class Command
        {
            internal const int MiscCustomerCommands = 0x24;
            internal const int ConfigureAutoTuneTimeOut = 0x26;
            internal const int ConfigureWatchdog = 0x27;
            internal const int AeBusTimeOut = 0x28;
            internal const int SetMinimumTuningFrequency = 0x2C;
            internal const int SetMaximumTuningFrequency = 0x2D;
            internal const int TuningStartFrequency = 0x2E;
            internal const int FrequencyMode = 0x30;
            internal const int RetuningThreshold = 0x3A;
            internal const int TuneDelay = 0x3C;
            internal const int FixedFrequency = 0x3D;
            internal const int SwReset = 0x42;
            internal const int MiscCommand = 0x45;
            internal const int SetRtcTime = 0x46;
            internal const int ConfigureEthernetIp = 0x47;
            internal const int ConfigureDAC = 0x50;
            internal const int MaskGeneratorFault = 0x52;
            internal const int ConfigureOutputLatch = 0x53;
            internal const int ConfigurePerformanceMonitor = 0x57;
            internal const int GET_FREQ_CONFIG = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommunicationInterfaceObject.
        /// </summary>
        internal static class CommunicationInterfaceObject
        {
            internal const int ColdfireHostPort = 1;
            internal const int ColdfireFlashPort = 2;
            internal const int EthernetPort = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ConfigureEthernetIpSub.
        /// </summary>
        internal static class ConfigureEthernetIpSub
        {
            internal const int IpAddress = 0;
            internal const int DefaultGateway = 1;
            internal const int SubnetMask = 2;
            internal const int DhcpEnable = 5;
            internal const int IpAddressAssignmentMode = 0x38;
            internal const int SetDomainName = 0xC8;
            internal const int SetDnsIpAddress = 0xCA;
            internal const int ConfigureDns = 0xCB;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ConfigureOutputLatchSubcommand.
        /// </summary>
        internal static class ConfigureOutputLatchSubcommand
        {
            internal const int User = 0;
            internal const int LedPanel = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ConfigurePerformanceMonitorSub.
        /// </summary>
        internal static class ConfigurePerformanceMonitorSub
        {
            internal const int ResetStatistics = 1;
            internal const int SetFaultData = 2;
            internal const int ConfigureUserCardAdc = 5;
            internal const int ConfigureForwardPower = 6;
            internal const int ConfigureReflectedPower = 7;
            internal const int ConfigureDeliveredPower = 8;
            internal const int ConfigureUserCardDcBias = 0x0A;
            internal const int TuningLog = 0x0B;
            internal const int FanControl = 0x0E;
            internal const int InternalLogging = 0x15;
            internal const int CommunicationInterface = 0x17;
            internal const int SweepLog = 0x1B;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DCFaultLogSubCommands.
        /// </summary>
        internal static class DCFaultLogSubCommands
        {
            internal const int SETNVDCFLTLOGCLEAR = 0x45;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DCSectionSubCommand.
        /// </summary>
        internal static class DCSectionSubCommand
        {
            internal const int SetFPGARegister = 0x27;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DataLogsSubCommand.
        /// </summary>
        internal static class DataLogsSubCommand
        {
            internal const int SetSettings = 0x1B;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DatalogSetting.
        /// </summary>
        internal static class DatalogSetting
        {
            internal const int SingleShot = 1;
            internal const int Reset = 2;
            internal const int FrequencyChangeTrigger = 3;
            internal const int PsyncProfilingEnable = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQSelect.
        /// </summary>
        internal static class FastDAQSelect
        {
            internal const int MemType = 1;
            internal const int TriggerSource = 2;
            internal const int TriggerPosition = 3;
            internal const int SampleRate = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FaultLogCommandKeyLock.
        /// </summary>
        internal static class FaultLogCommandKeyLock
        {
            internal const int Unlock = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FaultLogGroupSelection.
        /// </summary>
        internal static class FaultLogGroupSelection
        {
            internal const int Faults = 0;
            internal const int Warnigns = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FaultLogSubCommands.
        /// </summary>
        internal static class FaultLogSubCommands
        {
            internal const int SETMASKEDFAULTNVCLEAR = 0x30;
            internal const int SETMASKEDFAULTSTATE = 0x31;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FixedFrequencySub.
        /// </summary>
        internal static class FixedFrequencySub
        {
            internal const int State1 = 1;
            internal const int State0 = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FreqConfigSubCmd.
        /// </summary>
        internal static class FreqConfigSubCmd
        {
            internal const int FREQ_STEP_MIN = 1;
            internal const int FREQ_STEP_MAX = 2;
            internal const int STEP_UP_GAIN = 3;
            internal const int STEP_DOWN_GAIN = 4;
            internal const int GAMMA_THRESHOLD = 6;
            internal const int GAMMA_THRESHOLD_LOW = 7;
            internal const int MAX_TUNING_COUNT = 8;
            internal const int IGNITION_MODE = 0x0F;
            internal const int CEX_LOCK_MODE = 0x10;
            internal const int SCAN_STEP_SIZE = 0x11;
            internal const int CEX_OUTPUT_MODE = 0x14;
            internal const int TUNING_STEP_TIME = 0x16;
            internal const int GAIN_DELAY_TIME = 0x17;
            internal const int IMD_FILTER_FREQUENCY = 0x2B;
            internal const int CEX_OUTPUT_PHASE_OFFSET = 0x2C;
            internal const int USER_POWER_CORRECTION_COEFF = 0x2D;
            internal const int FIXED_FREQ_MEM_MODE = 0x33;
            internal const int V_TO_F_TUNING_MODE = 0x34;
            internal const int USER_READBACK_DAC_FILTER = 0x35;
            internal const int DUAL_PULSING_CONTROL = 0x36;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FrequencyModeSub.
        /// </summary>
        internal static class FrequencyModeSub
        {
            internal const int State1 = 1;
            internal const int State0 = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GET_FIRMWARE_NUMBER.
        /// </summary>
        internal static class GET_FIRMWARE_NUMBER
        {
            internal const int COLDFIRE_BOOTLOADER_CODE_ID = 3;
            internal const int COMM_CARD_CODE_ID = 4;
            internal const int COMM_CARD_BOOTLOADER_CODE_ID = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GF_CMD.
        /// </summary>
        internal static class GF_CMD
        {
            internal const int ADVANCED = 0x76;
            internal const int CLEAR_FAULTS = 0x77;
            internal const int RESET_STATSICS = 0x7E;
            internal const int GET_FIRMWARE_NUMBER = 0x82;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GF_SUBCMD_ADVANCED.
        /// </summary>
        internal static class GF_SUBCMD_ADVANCED
        {
            internal const int SET_FDAQ_CONTROL = 0x38;
            internal const int SET_POWER_EDGE_RAMPTIME = 0x3A;
            internal const int SET_FAST_IGNITION_SWEEP_TIME = 0x3E;
            internal const int SET_FAST_IGNITION_RAMP_TIME = 0x3F;
            internal const int SET_FREQ_EDGE_RAMPTIME = 0x40;
            internal const int SET_REFLECTED_FAULTCTRL_PARAM = 0x42;
            internal const int SET_SWEEP_AUTO_FREQ_BOUND = 0x43;
            internal const int SET_PULSE_FREQ_THRESH = 0x45;
            internal const int SET_PULSE_FREQ_SAMPLES = 0x47;
            internal const int SET_USER_CARD_LOW = 0x48;
            internal const int PULSE_MASK_TIME = 0x49;
            internal const int SAMPLING_RATE = 0x4A;
            internal const int SAMPLING_RATE_SAMPLE_COUNT = 0x4B;
            internal const int FAST_IGNITION_TUNING_PARAMETERS = 0x4C;
            internal const int SET_PULSE_MEASUREMENT_DELAYS = 0x4D;
            internal const int FREQUENCY_STEP_DIR = 0x4E;
            internal const int GAMMA_AVERAGE_MODE = 0x51;
            internal const int SWEEP_SKIP = 0x53;
            internal const int ACQUISITION_MODE = 0x56;
            internal const int PULSING_BOOST_TIME_VOLTAGE = 0x57;
            internal const int USER_CARD_EXTERNAL_REGULATION = 0x58;
            internal const int MODEL_BASED_PARAMETERS = 0x59;
            internal const int FIXED_FF_MODE_RAMP_TIME = 0x5D;
            internal const int FREQUENCY_TUNING_MASK_TIME = 0x5E;
            internal const int CONFIGURABLE_CONFIGURATION_IGNITION = 0x6F;
            internal const int PULSING_MODULATION = 0x72;
            internal const int SETPOINT_CHANGE_MASK_TIME = 0x75;
            internal const int INTERNAL_DATALOGGING = 0x78;
            internal const int INTERNAL_FAULTLOG_DSP = 0x7B;
            internal const int SYNCWARR_PULSE_COMBINATION = 0x7F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GeneratorTuningSubCommands.
        /// </summary>
        internal static class GeneratorTuningSubCommands
        {
            internal const int SetFreqStepSizeMin = 1;
            internal const int SetFreqStepSizeMax = 2;
            internal const int SetFreqStepGainUp = 3;
            internal const int SetFreqStepGainDown = 4;
            internal const int SetGammaThresholdHigh = 6;
            internal const int SetGammaThresholdLow = 7;
            internal const int SetFreqTuningMax = 8;
            internal const int SetFreqIgnitionMode = 0x0F;
            internal const int SetCexLockMode = 0x10;
            internal const int SetFrequencyScanStepSize = 0x11;
            internal const int SetCexOutputMode = 0x14;
            internal const int SetFreqSettlingTime = 0x16;
            internal const int SetFreqGainDelayTime = 0x17;
            internal const int SetIMDFilterCf = 0x2B;
            internal const int SetCexOutputPhaseOffset = 0x2C;
            internal const int SetPowerCorrectionCoefficient = 0x2D;
            internal const int SetFixedTuningMemoryMode = 0x33;
            internal const int SetVariableToFixedTuningMode = 0x34;
            internal const int SetUserReadbackFilterConfig = 0x35;
            internal const int SetPulseControl = 0x36;
            internal const int ConfigureFastDAQ = 0x37;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InternalLoggingObject.
        /// </summary>
        internal static class InternalLoggingObject
        {
            internal const int InternalLog = 0;
            internal const int CommunicationLog = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InternalLoggingSubcommands.
        /// </summary>
        internal static class InternalLoggingSubcommands
        {
            internal const int Enable = 0;
            internal const int Reset = 1;
            internal const int RestoreDefaults = 2;
            internal const int OperatingMemoryMode = 3;
            internal const int OperatingBufferMode = 4;
            internal const int ProcessStatusMask = 5;
            internal const int EventLoggingMode = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MiscCommandSubcommand.
        /// </summary>
        internal static class MiscCommandSubcommand
        {
            internal const int SerialCommunicationConfiguration = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MiscCustomerCommandsSub.
        /// </summary>
        internal static class MiscCustomerCommandsSub
        {
            internal const int SetReflCoeffWindows = 8;
            internal const int ResetCumulativeEvents = 9;
            internal const int SetGammaDetectionMode = 0x0A;
            internal const int SetReflPowerLevel = 0x0B;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModuleId.
        /// </summary>
        internal static class ModuleId
        {
            internal const int Boot = 0x57;
            internal const int Calibration = 0x57;
            internal const int Cex = 0x57;
            internal const int DCFaultLog = 0x57;
            internal const int DCSection = 0x57;
            internal const int DataLogs = 0x57;
            internal const int FaultLog = 0x57;
            internal const int CFG = 0x5A;
            internal const int ControlLoop = 0x5C;
            internal const int FSCT = 0x5D;
            internal const int PulseDutyCycle = 0x60;
            internal const int PWRC = 0x62;
            internal const int PINProtect = 0x63;
            internal const int GeneratorTuning = 0x76;
            internal const int CFGRead = 0xBE;
            internal const int GPSP = 0xCC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RetuningThresholdSub.
        /// </summary>
        internal static class RetuningThresholdSub
        {
            internal const int State1 = 1;
            internal const int State0 = 2;
            internal const int StateBoth = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnCodes.
        /// </summary>
        internal static class ReturnCodes
        {
            internal const int SUCCESS = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as STD_PULSE_MASK_TIME_MODE_TYPE.
        /// </summary>
        internal static class STD_PULSE_MASK_TIME_MODE_TYPE
        {
            internal const int DISABLED = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StateSelection.
        /// </summary>
        internal static class StateSelection
        {
            internal const int StateOne = 1;
            internal const int StateZero = 2;
            internal const int BothStates = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SweepLogSubcommand.
        /// </summary>
        internal static class SweepLogSubcommand
        {
            internal const int Freeze = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechnicalCommand.
        /// </summary>
        internal static class TechnicalCommand
        {
            internal const int GET_THERMISTOR_TEMP = 0xE4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuneDelaySub.
        /// </summary>
        internal static class TuneDelaySub
        {
            internal const int StateBoth = 0;
            internal const int State1 = 1;
            internal const int State0 = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuningLogSubcommand.
        /// </summary>
        internal static class TuningLogSubcommand
        {
            internal const int TuningLogMode = 1;
            internal const int Start = 2;
            internal const int Stop = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuningSubcommand.
        /// </summary>
        internal static class TuningSubcommand
        {
            internal const int StateBoth = 0;
            internal const int State1 = 1;
            internal const int State0 = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as WatchdogSub.
        /// </summary>
        internal static class WatchdogSub
        {
            internal const int Timer = 0;
        }
    }
}
