namespace VFP.Devices
{
    partial class Device_7434699_A00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int STATE_0 = 0;
        internal const int STATE_1 = 1;

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommAPIResponseCode.
        /// </summary>
        internal static class AEBusCommAPIResponseCode
        {
            internal const int OK = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCommand.
        /// </summary>
        internal static class AEBusCommand
        {
            internal const int GET_GET_TUNING_TIMEOUT_VAL = 0x8A;
            internal const int GET_WATCHDOG_TIMER = 0x8B;
            internal const int GET_AEBUS_TIMEOUT = 0x8C;
            internal const int GET_MINIMUM_TUNINGFREQ = 0x90;
            internal const int GET_MAXIMUM_TUNING_FREQ = 0x91;
            internal const int GET_TUNED_FREQ = 0x92;
            internal const int GET_FREQ_MODE = 0x94;
            internal const int GET_RAMP_PARAM = 0x97;
            internal const int GET_TRACKING_THRESHOLD = 0x9E;
            internal const int GET_TRACKING_TIMEOUT = 0x9F;
            internal const int GET_TRACKING_WAIT_TIME = 0xA0;
            internal const int GET_FREQ_PARAM = 0xA1;
            internal const int GET_PROCESS_STATUS = 0xA2;
            internal const int GET_FAN_SPEEDS = 0xA3;
            internal const int GET_EXT_FEEDBACK = 0xA8;
            internal const int GET_USER_POWER_LIMIT = 0xA9;
            internal const int GET_USER_REFLECTED_LIMIT = 0xAA;
            internal const int GET_USER_EXT_FEEDBACK_LIMIT = 0xAB;
            internal const int GET_PULSE_PARAM = 0xAC;
            internal const int GET_POWER_DISSIPATION = 0xAD;
            internal const int GET_DAC_STATE = 0xAE;
            internal const int GET_INPUT_LATCH_DATA = 0xB4;
            internal const int GET_SPI_ADC_DATA = 0xB5;
            internal const int GET_VOLTAGE_MEASUREMENT_DATA = 0xB6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusDataLength.
        /// </summary>
        internal static class AEBusDataLength
        {
            internal const int PROCESS_STATUS = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as BusCommands.
        /// </summary>
        internal static class BusCommands
        {
            internal const int GetProcessWarnings = 0xDF;
            internal const int TechnicalPageTemperature = 0xE4;
            internal const int TechGetFreqCfg = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Command.
        /// </summary>
        internal static class Command
        {
            internal const int VFP = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandArg1.
        /// </summary>
        internal static class CommandArg1
        {
            internal const int ErrorFPGACommunications = 0x0C;
            internal const int ErrorInternalSW = 0x63;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandTypes.
        /// </summary>
        internal static class CommandTypes
        {
            internal const int FUDI_SIG_GEN_STOP = 1;
            internal const int FUDI_SIG_GEN_START = 2;
            internal const int FUCOT_REGMODE_CNTL = 3;
            internal const int FUDC_MAX_POWER_LIMIT_USR = 4;
            internal const int FUDC_MAX_REFLECTED_POWER_LIMIT_USR = 5;
            internal const int FUDC_USER_EXT_FB_LIMIT = 6;
            internal const int FUDC_USER_COMMAND_SOFT_RESET = 7;
            internal const int FUCG_SETPOINT_SETTING = 8;
            internal const int FUDC_USER_EXT_FB_MAX_EXT = 9;
            internal const int FUCOT_CONTROL_MODE = 0x0E;
            internal const int FUCOT_RECIPE_EDIT_RECL = 0x15;
            internal const int FUDC_PULSE_HW_CNTL_SET_GET = 0x1A;
            internal const int FUCOT_SET_ACTIVE_RECIPE = 0x1C;
            internal const int FUCOT_RAMP_PARAMETER_SET_GET = 0x1F;
            internal const int FUCOT_CEX_PARAMETERS_SET_GET = 0x20;
            internal const int FUCOT_ARCMGMT_CNTL_SETGET = 0x24;
            internal const int FUCOT_TUNING_TIMEOUT_VALUE_SET_GET = 0x26;
            internal const int FUCD_WATCHDOG_CONFIG_GET_SET = 0x27;
            internal const int SET_AEBUS_TIMEOUT = 0x28;
            internal const int FUCOT_MIN_TUNE_FREQ_SET_GET = 0x2C;
            internal const int FUCOT_MAX_TUNE_FREQ_SET_GET = 0x2D;
            internal const int FUCOT_TUNE_START_FREQ_SET = 0x2E;
            internal const int FUCOT_FREQ_MODE_SET_GET = 0x30;
            internal const int FUCOT_RETUNE_THRESHOLD_SET_GET = 0x3A;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as DaqChoice.
        /// </summary>
        internal static class DaqChoice
        {
            internal const int DaqType = 1;
            internal const int DaqTrigSource = 2;
            internal const int DaqTrigPosition = 3;
            internal const int DaqSampleRate = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastIgnitionParametersSubCmd.
        /// </summary>
        internal static class FastIgnitionParametersSubCmd
        {
            internal const int StartDelay = 1;
            internal const int MaxTuningCount = 2;
            internal const int TuningStepTime = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FaultLogContentsSubCmd.
        /// </summary>
        internal static class FaultLogContentsSubCmd
        {
            internal const int GetData = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FreqConfig.
        /// </summary>
        internal static class FreqConfig
        {
            internal const int FreqStepMinimum = 1;
            internal const int FreqStepMaximum = 2;
            internal const int StepUpGain = 3;
            internal const int StepDownGain = 4;
            internal const int GammaH = 6;
            internal const int GammaL = 7;
            internal const int MaxTuneCnt = 8;
            internal const int IgnitionMode = 0x0F;
            internal const int CexLock = 0x10;
            internal const int FrequencyStep = 0x11;
            internal const int CexOut = 0x14;
            internal const int VarToFixTmStep = 0x16;
            internal const int VarToFixGainChangeTmStep = 0x17;
            internal const int CexPhOut = 0x2C;
            internal const int PwrCorrectionCoefficient = 0x2D;
            internal const int PwrCorrectionCoefficientMode = 0x31;
            internal const int FreqMemory = 0x33;
            internal const int FreqStateTuningMode = 0x34;
            internal const int ReadbackConfig = 0x35;
            internal const int DualPulseModeParameters = 0x36;
            internal const int DAQ = 0x37;
            internal const int FastDAQStatus = 0x38;
            internal const int FastDAQData = 0x39;
            internal const int DualPulseModeEdgeRampParameters = 0x3A;
            internal const int GetStatistics = 0x3C;
            internal const int FastIgnite_SweepTime = 0x3E;
            internal const int FastIgnite_RampTime = 0x3F;
            internal const int DualPulseModeFreqEdgeRampParameters = 0x40;
            internal const int GetDualPulseModeMeasuredParameters = 0x41;
            internal const int StatisticsTimeWindow = 0x44;
            internal const int DualPulseModeWarningErrorThreshold = 0x45;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InternalDataLoggingCustomerCaptureDataSubCmd.
        /// </summary>
        internal static class InternalDataLoggingCustomerCaptureDataSubCmd
        {
            internal const int CaptureData = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InternalDataLoggingCustomerSubCmd.
        /// </summary>
        internal static class InternalDataLoggingCustomerSubCmd
        {
            internal const int CaptureMode = 0;
            internal const int TimeBase = 1;
            internal const int LogStatus = 0x0A;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MeasuredPulsingParamSelect.
        /// </summary>
        internal static class MeasuredPulsingParamSelect
        {
            internal const int PSYNCIn = 0;
            internal const int RFOutput = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ProcessWarningData.
        /// </summary>
        internal static class ProcessWarningData
        {
            internal const int WarningCodeList = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseMaskingMode.
        /// </summary>
        internal static class PulseMaskingMode
        {
            internal const int PowerOn = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseMaskingModeSubCmd.
        /// </summary>
        internal static class PulseMaskingModeSubCmd
        {
            internal const int GetMode = 0;
            internal const int GetRequestedPulseOff = 1;
            internal const int GetActualPulseOff = 2;
            internal const int GetRequestedPulseOn = 3;
            internal const int GetActualPulseOn = 4;
            internal const int GetRequestedPulseOffAfterPowerLevel = 5;
            internal const int GetActualPulseOffAfterPowerLevel = 6;
            internal const int GetRequestedPulseOnAfterPowerLevel = 7;
            internal const int GetActualPulseOnAfterPowerLevel = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseMode.
        /// </summary>
        internal static class PulseMode
        {
            internal const int Pulse1 = 1;
            internal const int Down = 2;
            internal const int Pulse2 = 2;
            internal const int Sync = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseRampParamType.
        /// </summary>
        internal static class PulseRampParamType
        {
            internal const int RampEdgePwr = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseState.
        /// </summary>
        internal static class PulseState
        {
            internal const int Off = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulseWarningErrorParamSelect.
        /// </summary>
        internal static class PulseWarningErrorParamSelect
        {
            internal const int FrequencyWarning = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as PulsingMeasurementWarningErrorThresholdSubCmd.
        /// </summary>
        internal static class PulsingMeasurementWarningErrorThresholdSubCmd
        {
            internal const int Duty = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RESULT.
        /// </summary>
        internal static class RESULT
        {
            internal const int COMM_SUCCESS = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnStatus.
        /// </summary>
        internal static class ReturnStatus
        {
            internal const int NoError = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsParametersSubCmd.
        /// </summary>
        internal static class StatisticsParametersSubCmd
        {
            internal const int Count = 1;
            internal const int Rate = 1;
            internal const int PulsingCount = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechPageTemperatures.
        /// </summary>
        internal static class TechPageTemperatures
        {
            internal const int ColdPlate = 0;
            internal const int WaterIn = 1;
            internal const int WaterOut = 2;
            internal const int BoostThermistor1 = 7;
            internal const int BoostThermistor2 = 8;
            internal const int BoostHalfBridgeThermistor1 = 9;
            internal const int BuckThermistor1 = 0x0A;
            internal const int BuckThermistor2 = 0x0B;
            internal const int RFControlThermistor1 = 0x0C;
            internal const int RFControlThermistor2 = 0x0D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as VFPCommand.
        /// </summary>
        internal static class VFPCommand
        {
            internal const int PulsingMeasurementWarningErrorThreshold = 0x45;
            internal const int PulsingMeasurementErrorsWarnings = 0x46;
            internal const int StatisticsPulseFreqDutySampleCount = 0x47;
            internal const int UserCardLowScale = 0x48;
            internal const int StatisticsPulseMaskingTime = 0x49;
            internal const int StatisticsSampleSPIRate = 0x4A;
            internal const int StatisticsSampleSPICount = 0x4B;
            internal const int FastIgnitionParameters = 0x4C;
            internal const int PulsingMeasurementDelays = 0x4D;
            internal const int StatisticsAcquisitionMode = 0x56;
            internal const int InternalDataLoggingCustomer = 0x78;
            internal const int InternalDataLoggingCustomerCaptureData = 0x79;
            internal const int FaultLogContents = 0x7A;
        }
    }
}
