namespace VFP.Devices
{
    partial class Device_7434715_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQDebugSubCommand.
        /// </summary>
        internal static class FastDAQDebugSubCommand
        {
            internal const int DEBUG_CHANNEL_VAR_SEL = 0x4E;
            internal const int DEBUG_MODE = 0x4E;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as FastDAQThresholdTriggerType.
        /// </summary>
        internal static class FastDAQThresholdTriggerType
        {
            internal const int TRIGGER_TYPE_RP = 6;
            internal const int TRIGGER_TYPE_FP = 7;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as HaloSubCommand.
        /// </summary>
        internal static class HaloSubCommand
        {
            internal const int THRESHOLD_TRIGGER = 0x37;
            internal const int MEASURE_TIMING_DELAY = 0x4D;
            internal const int MODEL_BASED_MULTILEVEL = 0x59;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedMultiLevelState.
        /// </summary>
        internal static class ModelBasedMultiLevelState
        {
            internal const int OUTPUT = 0;
            internal const int SYNC = 2;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ModelBasedMultiLevelSubCommand.
        /// </summary>
        internal static class ModelBasedMultiLevelSubCommand
        {
            internal const int GAMMA_THRESHOLD = 5;
            internal const int GAMMA_THRESHOLD_TIMEOUT = 6;
        }
    }
}
