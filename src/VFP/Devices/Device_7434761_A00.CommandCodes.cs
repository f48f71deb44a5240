namespace VFP.Devices
{
    partial class Device_7434761_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommException.
        /// </summary>
        internal static class AECommException
        {
            internal const int E_NONE = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXFastDAQConfigSetState.
        /// </summary>
        internal static class CEXFastDAQConfigSetState
        {
            internal const int Memory = 1;
            internal const int Trigger = 2;
            internal const int Position = 3;
            internal const int SampleRate = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXFastIgnitionTuningConfigState.
        /// </summary>
        internal static class CEXFastIgnitionTuningConfigState
        {
            internal const int Delay = 1;
            internal const int MaximumCount = 2;
            internal const int StepTime = 3;
            internal const int StepMinimum = 4;
            internal const int StepMaximum = 5;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXFrequencyTuningModeSetState.
        /// </summary>
        internal static class CEXFrequencyTuningModeSetState
        {
            internal const int FixedToVariableMode = 1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXPulseMaskSetState.
        /// </summary>
        internal static class CEXPulseMaskSetState
        {
            internal const int Mode = 0;
            internal const int StateOnePercent = 1;
            internal const int StateOneTime = 1;
            internal const int StateZeroPercent = 2;
            internal const int StateZeroTime = 4;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXPulseThresholdSetState.
        /// </summary>
        internal static class CEXPulseThresholdSetState
        {
            internal const int PulseFreqWarning = 1;
            internal const int PulseDutyWarning = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXStatisticsSampleSetState.
        /// </summary>
        internal static class CEXStatisticsSampleSetState
        {
            internal const int Count = 1;
            internal const int PulseCount = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as CEXSubCommands.
        /// </summary>
        internal static class CEXSubCommands
        {
            internal const int TuningStepTime = 0x16;
            internal const int TuningGainDelay = 0x17;
            internal const int IMDFilterFrequency = 0x2B;
            internal const int OutputPhaseOffset = 0x2C;
            internal const int UserPowerCorrectionCoefficient = 0x2D;
            internal const int UserLimitMemoryMode = 0x31;
            internal const int FixedFrequencyMemoryMode = 0x33;
            internal const int FrequencyTuningMode = 0x34;
            internal const int UserReadbackFilterConfig = 0x35;
            internal const int DualPulsingOutputControl = 0x36;
            internal const int FastDAQConfig = 0x37;
            internal const int FastDAQControl = 0x38;
            internal const int PowerEdgeRampTime = 0x3A;
            internal const int FastIgnitionSweepTime = 0x3E;
            internal const int FastIgnitionRampTime = 0x3F;
            internal const int FrequencyEdgeRampTime = 0x40;
            internal const int StatisticsTimeWindow = 0x44;
            internal const int PulseWarningErrorThreshold = 0x45;
            internal const int StatisticsPulseDutySampleCount = 0x47;
            internal const int UserCardConfig = 0x48;
            internal const int StatisticsPulseMaskTime = 0x49;
            internal const int StatisticsSampleRate = 0x4A;
            internal const int StatisticsSampleConfig = 0x4B;
            internal const int FastIgnitionTuningConfiguration = 0x4C;
            internal const int PulseMeasurementDelays = 0x4D;
            internal const int FrequencyStepConfig = 0x4E;
            internal const int GammaThresholdMaskMode = 0x51;
            internal const int FrequencySkipConfiguration = 0x53;
            internal const int StatisticsConfiguration = 0x56;
            internal const int UserCardExternalFeedback = 0x58;
            internal const int ModelBased = 0x59;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as COMM_CMD.
        /// </summary>
        internal static class COMM_CMD
        {
            internal const int SPECIAL = 0x76;
            internal const int CLEAR_FAULTS = 0x77;
            internal const int RESET_STATS = 0x7E;
            internal const int REQ_STRING = 0x82;
            internal const int CPX_PAHSE_OFFSET_CAL = 0x84;
            internal const int SET_TIMEOUT = 0x8A;
            internal const int GET_WATCHDOG_TIMER = 0x8B;
            internal const int DIAGNOSTIC = 0x8C;
            internal const int REQ_MIN_FREQ = 0x90;
            internal const int REQ_MAX_FREQ = 0x91;
            internal const int REQ_START_FREQ = 0x92;
            internal const int FREQ_CTRL_MODE = 0x94;
            internal const int GET_RAMPING_PARAMETERS = 0x97;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            internal const int CEXCMD = 0x76;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedStateSelect.
        /// </summary>
        internal static class ModelBasedStateSelect
        {
            internal const int Default = 0;
            internal const int State0 = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedTuningState.
        /// </summary>
        internal static class ModelBasedTuningState
        {
            internal const int Mode = 0;
            internal const int ReferenceAngle = 1;
            internal const int LoopCoefficient = 2;
            internal const int DetuneAngle = 3;
            internal const int GammaReferenceThresholdIgnition = 4;
            internal const int DetuneAngleTenths = 7;
            internal const int IgnitionDetuneAngle = 9;
            internal const int GammaReferencePoint = 0x0A;
            internal const int GammaReferenceReal = 0x0B;
            internal const int GammaReferenceImaginary = 0x0C;
            internal const int IgnitionDuration = 0x0D;
            internal const int PhaseAngleTarget = 0x0E;
            internal const int PhaseAngleTolerance = 0x0F;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SetStates.
        /// </summary>
        internal static class SetStates
        {
            internal const int Default = 0;
            internal const int LowPower = 1;
            internal const int NoneCharged = 2;
            internal const int HighPower = 3;
        }
    }
}
