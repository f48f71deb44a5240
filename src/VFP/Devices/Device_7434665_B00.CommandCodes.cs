namespace VFP.Devices
{
    partial class Device_7434665_B00
    {
        /// <summary>
        /// Codes that this device sends or compares under these names.
        /// </summary>
        internal const int ERROR_SUCCESS = 0;
        internal const int Result_OK = 0;

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommCmd.
        /// </summary>
        internal static class AECommCmd
        {
            internal const int SetFrequencyTuningParameter = 0x76;
            internal const int ClearFaults = 0x77;
            internal const int ResetStatistics = 0x7E;
            internal const int QueryFirmwareNumber = 0x82;
            internal const int QueryCexParameter = 0x84;
            internal const int QueryPerformanceMonitorParameter = 0x8A;
            internal const int QueryWatchdogTimer = 0x8B;
            internal const int GetWDTime = 0x8C;
            internal const int QueryMinimumTuningFrequency = 0x90;
            internal const int QueryMaximumTuningFrequency = 0x91;
            internal const int QueryTuningStartFrequency = 0x92;
            internal const int QueryFrequencyControlParameter = 0x94;
            internal const int QueryRampParameter = 0x97;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommSetFrequencyParameterSubCommand.
        /// </summary>
        internal static class AECommSetFrequencyParameterSubCommand
        {
            internal const int StepUpGain = 3;
            internal const int StepDownGain = 4;
            internal const int GammaThresholdHigh = 6;
            internal const int GammaThresholdLow = 7;
            internal const int TuningAttempts = 8;
            internal const int IgnitionMode = 0x0F;
            internal const int LockMode = 0x10;
            internal const int DeltaScanFrequency = 0x11;
            internal const int OutputMode = 0x14;
            internal const int TuningStepTime = 0x16;
            internal const int GainDelay = 0x17;
            internal const int PhaseOffset = 0x2C;
            internal const int PowerFactor = 0x2D;
            internal const int FixedFrequencyMemoryMode = 0x33;
            internal const int VariableToFixedTuningMode = 0x34;
            internal const int UserReadbackFilterConfig = 0x35;
            internal const int DualPulsingControls = 0x36;
            internal const int FdaqConfiguration = 0x37;
            internal const int FdaqControl = 0x38;
            internal const int PowerEdgeRamping = 0x3A;
            internal const int FastIgnitionSweepTime = 0x3E;
            internal const int FastIgnitionRampTime = 0x3F;
            internal const int FrequencyEdgeRamping = 0x40;
            internal const int StatisticsTimeWindow = 0x44;
            internal const int StatisticsWarningThreshold = 0x45;
            internal const int StatisticsPulseFreqDutySampleCnt = 0x47;
            internal const int UserCardInput17Scale = 0x48;
            internal const int StatisticsEdgeMaskTime = 0x49;
            internal const int StatisticsSampleRate = 0x4A;
            internal const int StatisticsSampleCount = 0x4B;
            internal const int FastIgnitionCommand = 0x4C;
            internal const int PulsingMeasurementDelays = 0x4D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as AEPulse.
        /// </summary>
        internal static class AEPulse
        {
            internal const int TuningStepTimeState1 = 1;
            internal const int TuningStepTimeStandby = 2;
            internal const int TuningStepTimeState0 = 3;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ArcControlStatisticsOptions.
        /// </summary>
        internal static class ArcControlStatisticsOptions
        {
            internal const int ARC_EVENTS_PER_RUN = 1;
            internal const int ARC_EVENTS_PER_SECOND = 2;
            internal const int ARC_SUPPRESSION_TIME = 3;
            internal const int ARC_REFLECTED_POWER_DETECTION_MODE = 4;
            internal const int ARC_EXTERNAL_INPUT_MODE = 5;
            internal const int ARC_RF_POWER_LATCH_STATE = 6;
            internal const int ARC_OUTPUT_SIGNAL_CONTROL = 7;
            internal const int ARC_INITIAL_DELAY_TIME = 8;
            internal const int ARC_SETPOINT_DELAY_TIME = 9;
            internal const int ARC_NUMBER_OF_ATTEMPTS = 0x0A;
            internal const int ARC_REFLECTION_COEFFICIENT_WINDOW = 0x0B;
            internal const int CUMULATIVE_ARC_EVENTS = 0x0C;
            internal const int ARC_GAMMA_DETECTION_MODE = 0x0D;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Cmd_CmdIndex.
        /// </summary>
        internal static class Cmd_CmdIndex
        {
            internal const int CmdIndexTechnical = 0xCF;
            internal const int CmdIndexTechnicalMeasurement = 0xD0;
            internal const int CmdIndexConfigSerialPort = 0xD4;
            internal const int CmdIndexTechnicalMaskedFaults = 0xD6;
            internal const int CmdIndexConfigRealTimeClock = 0xD7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Cmd_CmdIndexConfigRtc.
        /// </summary>
        internal static class Cmd_CmdIndexConfigRtc
        {
            internal const int RTCOffset_Seconds = 0;
            internal const int RTCOffset_Minutes = 1;
            internal const int RTCOffset_Hours = 2;
            internal const int RTCOffset_DayOfWeek = 3;
            internal const int RTCOffset_Day = 4;
            internal const int RTCOffset_Month = 5;
            internal const int RTCOffset_Year = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommQueryFrequencyControlSubns.
        /// </summary>
        internal static class CommQueryFrequencyControlSubns
        {
            internal const int FrequencyModeState0 = 0;
            internal const int FrequencyModeState1 = 1;
            internal const int TuningStartFrequencyState1 = 1;
            internal const int FrequencyModeStandby = 2;
            internal const int TuningStartFrequencyStandby = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommQueryFrequencySubns.
        /// </summary>
        internal static class CommQueryFrequencySubns
        {
            internal const int PhaseOffsetPerCent = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CommQueryPerfSubns.
        /// </summary>
        internal static class CommQueryPerfSubns
        {
            internal const int TuningStepTimeAndAebusTimeout = 0;
            internal const int HighestTimeoutValues = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FaultWarningReadDescriptionType.
        /// </summary>
        internal static class FaultWarningReadDescriptionType
        {
            internal const int FAULT_DESCRIPTION = 1;
            internal const int WARNING_DESCRIPTION = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Per2firmwareID.
        /// </summary>
        internal static class Per2firmwareID
        {
            internal const int fmwIdColdFireBootLoader = 3;
            internal const int fmwIdCommCardApp = 4;
            internal const int fmwIdCommCardBootLoader = 5;
            internal const int fmwIdCommCardFPGA = 6;
            internal const int fmwIdDCControlMainFPGA = 7;
            internal const int fmwIdDCControlBoostFPGA = 8;
            internal const int fmwIdDCControlBuckFPGA = 9;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeActiveStatusOptions.
        /// </summary>
        internal static class RecipeActiveStatusOptions
        {
            internal const int REQUEST_ACTIVE_RECIPE = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeMemoryOptions.
        /// </summary>
        internal static class RecipeMemoryOptions
        {
            internal const int ACTIVE = 1;
            internal const int NEW = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeStepParameterOptions.
        /// </summary>
        internal static class RecipeStepParameterOptions
        {
            internal const int STEP_RAMP_MODE = 3;
            internal const int STEP_RAMP_RATE = 4;
            internal const int STEP_FREQ_MODE = 5;
            internal const int STEP_FREQ = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnCodes.
        /// </summary>
        internal static class ReturnCodes
        {
            internal const int COMMAND_SUCCESS = 0;
            internal const int NO_RESPONSE = 0x0C;
            internal const int COMMAND_FAILURE = 0x63;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatusCodes.
        /// </summary>
        internal static class StatusCodes
        {
            internal const int SuccessProcCmded = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechEndPointFeaturesArgs.
        /// </summary>
        internal static class TechEndPointFeaturesArgs
        {
            internal const int GetIsColdfireHostPortEnabled = 1;
            internal const int GetIsColdfireFlashPortEnabled = 2;
            internal const int GetIsEthernetPortEnabled = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechGetAcLineVoltagesArgs.
        /// </summary>
        internal static class TechGetAcLineVoltagesArgs
        {
            internal const int Phase0 = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechGetAirFlowArgs.
        /// </summary>
        internal static class TechGetAirFlowArgs
        {
            internal const int Fan0 = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechGetPerfMonitorStatisticsArgs.
        /// </summary>
        internal static class TechGetPerfMonitorStatisticsArgs
        {
            internal const int DataSelect_PowerStatistics = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechLoggingEventIndex.
        /// </summary>
        internal static class TechLoggingEventIndex
        {
            internal const int GetNumberOfCompressedEvents = 0;
            internal const int GetEventConfig = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TechSubCmd.
        /// </summary>
        internal static class TechSubCmd
        {
            internal const int GetPerformanceMonitorStatistics = 4;
            internal const int GetMemoryValue = 5;
            internal const int GetAirFlow = 8;
            internal const int GetACLineVoltages = 9;
            internal const int GetUserCardChannelGainOffset = 0x0C;
            internal const int GetUserCardForwardPowerGainOffset = 0x0D;
            internal const int GetUserCardReflectedPowerGainOffset = 0x0E;
            internal const int GetUserCardDeliveredPowerGainOffset = 0x0F;
            internal const int GetUserCardDCBiasInputGainOffset = 0x11;
            internal const int GetLoggingSettings = 0x15;
            internal const int LoggingEvents = 0x16;
            internal const int EndPointFeatures = 0x17;
            internal const int GetLogs = 0x18;
            internal const int GetSweepLog = 0x1B;
            internal const int GetCEXPhaseOffsetCalibration = 0x1D;
            internal const int GetReadDCSectionFPGARegister = 0x27;
            internal const int GetNonVolatileFaultStatus = 0x30;
            internal const int GetCEXOutputAmplitudeScaleFactor = 0x32;
            internal const int GetCEXOutputPhaseCalibrationValue = 0x33;
            internal const int GetBuckLEMCurrent = 0x41;
            internal const int GetIDCVoltage = 0x42;
            internal const int GetIDCCurrent = 0x43;
            internal const int GetIDCPower = 0x44;
            internal const int GetDCLatchedFaultLog = 0x45;
            internal const int GetCalibrationMode = 0xF9;
        }
    }
}
