namespace VFP.Devices
{
    partial class Device_7436027_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as BusCmdEnum.
        /// </summary>
        internal static class BusCmdEnum
        {
            internal const int BusCmdConfigureSpecial = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CESLogPacking.
        /// </summary>
        internal static class CESLogPacking
        {
            internal const int Normal = 0;
            internal const int Debug1 = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXSnapshotLogVars.
        /// </summary>
        internal static class CEXSnapshotLogVars
        {
            internal const int PIDLoopOpOut = 1;
            internal const int AGain = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ConfigureSpecialEnum.
        /// </summary>
        internal static class ConfigureSpecialEnum
        {
            internal const int FastDAQ = 0x37;
            internal const int FastDAQStatus = 0x38;
            internal const int FastDAQRead = 0x39;
            internal const int PowerRampTime = 0x3A;
            internal const int Statistics = 0x3C;
            internal const int FrequencySlewRateTime = 0x40;
            internal const int ReflectedPowerFaulting = 0x42;
            internal const int UserCardLowScale = 0x48;
            internal const int StatisticsPulseMaskTime = 0x49;
            internal const int StatisticsSampleRate = 0x4A;
            internal const int StatisticsSampleCount = 0x4B;
            internal const int MeasurementSynchronization = 0x4D;
            internal const int SkipFrequencyRange = 0x53;
            internal const int StatisticsAcquisition = 0x56;
            internal const int UserCardFeedback = 0x58;
            internal const int ModelBased = 0x59;
            internal const int TuningRampTime = 0x5D;
            internal const int TuneMaskTime = 0x5E;
            internal const int InternalDataLogging = 0x78;
            internal const int InternalDataLoggingRead = 0x79;
            internal const int FaultLogRead = 0x7A;
            internal const int TuningStartMode = 0x7C;
        }

        /// <summary>
        /// Fast DAQ trigger source codes.
        /// </summary>
        internal enum FastDAQSegmentControlByte : ushort
        {
            RF_ENABLED = 1,
            PWM_STATE_START = 2,
            FREQUENCY_CHANGED = 4,
            SETPOINT_CHANGED = 5,
            POWER_SAVE_ON = 6,
            FWD_PWR_THRESHOLD = 7,
            RFL_PWR_THRESHOLD = 8
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQSegmentSampleTimeByte.
        /// </summary>
        internal static class FastDAQSegmentSampleTimeByte
        {
            internal const int SAMPLE_TIME_10MS = 0;
            internal const int SAMPLE_TIME_100MS = 1;
            internal const int SAMPLE_TIME_200MS = 2;
            internal const int SAMPLE_TIME_500MS = 3;
            internal const int SAMPLE_TIME_1000MS = 4;
            internal const int SAMPLE_TIME_20MS = 5;
            internal const int SAMPLE_TIME_50MS = 6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQSubEnum.
        /// </summary>
        internal static class FastDAQSubEnum
        {
            internal const int MemoryType = 1;
            internal const int TriggerSource = 2;
            internal const int TriggerPosition = 3;
            internal const int SampleRate = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as InternalDataLoggingSubEnum.
        /// </summary>
        internal static class InternalDataLoggingSubEnum
        {
            internal const int CaptureMode = 0;
            internal const int LogInterval = 1;
            internal const int Status = 0x0A;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as MeasurementSynchronizationSubEnum.
        /// </summary>
        internal static class MeasurementSynchronizationSubEnum
        {
            internal const int MeasurementDelays = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedSub.
        /// </summary>
        internal static class ModelBasedSub
        {
            internal const int ProgramCoefficients = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedSubAAC.
        /// </summary>
        internal static class ModelBasedSubAAC
        {
            internal const int TuningModelCoefficients = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedSubProgramCoefficients.
        /// </summary>
        internal static class ModelBasedSubProgramCoefficients
        {
            internal const int ReferenceAngle = 1;
            internal const int LoopCoefficient = 2;
            internal const int DetuneAngle = 3;
            internal const int GammaReferencePoint = 0x0A;
            internal const int GammaReferenceReal = 0x0B;
            internal const int GammaReferenceImaginary = 0x0C;
            internal const int DirectionThreshold = 0x14;
            internal const int DirectionFrequency = 0x15;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReflectedFaultingSubEnum.
        /// </summary>
        internal static class ReflectedFaultingSubEnum
        {
            internal const int FaultThreshold = 2;
            internal const int FaultTimeout = 3;
            internal const int WarningTimeout = 4;
            internal const int WarningThreshold = 5;
            internal const int WarningCount = 6;
            internal const int FaultCount = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StateEnum.
        /// </summary>
        internal static class StateEnum
        {
            internal const int State1 = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsMode.
        /// </summary>
        internal static class StatisticsMode
        {
            internal const int UART = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsPulseMaskTimeMode.
        /// </summary>
        internal static class StatisticsPulseMaskTimeMode
        {
            internal const int Previous = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatisticsSampleCountSub.
        /// </summary>
        internal static class StatisticsSampleCountSub
        {
            internal const int Generator = 1;
            internal const int Pulsing = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatsPulseMaskModeEnum.
        /// </summary>
        internal static class StatsPulseMaskModeEnum
        {
            internal const int Read = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatsPulseMaskTimeSubEnum.
        /// </summary>
        internal static class StatsPulseMaskTimeSubEnum
        {
            internal const int RequestedMaskActiveState1 = 1;
            internal const int RequestedMaskState1 = 1;
            internal const int ActualMaskActiveState1 = 2;
            internal const int ActualMaskState1 = 2;
            internal const int RequestedMaskState2 = 3;
            internal const int ActualMaskState2 = 4;
            internal const int RequestedMaskActiveState2 = 7;
            internal const int ActualMaskActiveState2 = 8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatsSampleRateSubEnum.
        /// </summary>
        internal static class StatsSampleRateSubEnum
        {
            internal const int Customer = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuningMaskTimeSub.
        /// </summary>
        internal static class TuningMaskTimeSub
        {
            internal const int RequestedMaskTime = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as TuningRampTimeSub.
        /// </summary>
        internal static class TuningRampTimeSub
        {
            internal const int RequestedTuningMaskTime = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as USMErrorCode.
        /// </summary>
        internal static class USMErrorCode
        {
            internal const int SUCCESS_0 = 0;
        }
    }
}
