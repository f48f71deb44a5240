namespace VFP.Devices
{
    partial class Device_7434744_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommunicationErrors.
        /// </summary>
        internal static class AECommunicationErrors
        {
            internal const int ERR_NONE = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as Commands.
        /// </summary>
        internal static class Commands
        {
            internal const int GET_PIN = 0xDD;
            internal const int READ_FAULT_WARNING_LIST = 0xDF;
            internal const int GET_IO_IMPEDANCE = 0xE1;
            internal const int READ_TEMPERATURE = 0xE4;
            internal const int READ_TUNING_PARAMETERS = 0xF8;
            // Reads of the match network: the read counterpart of the match network set command
            // 120 (0x78) that takes the set's sub-command, as 248 (0xF8) reads what 118 sets.
            internal const int MATCH_POSITIONS = 0xFA;
            internal const int MATCH_TUNING_PARAMETERS = 0xFA;
            internal const int GET_MATCH_INFO = 0xFA;
        }

        /// <summary>
        /// Selectors of the match information read (Commands.GET_MATCH_INFO): the numbers of the
        /// firmware number (130) and firmware revision (198) reads.
        /// </summary>
        internal static class MatchInfoCommands
        {
            internal const int FIRMWARE_NUMBER = 0x82;
            internal const int FIRMWARE_REVISION = 0xC6;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ErrorCode.
        /// </summary>
        internal static class ErrorCode
        {
            internal const int No_Error = 0;
            internal const int Error = -1;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RFGenFrameworkLib.
        /// </summary>
        internal static class RFGenFrameworkLib
        {
            internal static class Results
            {
                internal const int RESULT_NO_ERROR = 0;
            }
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as RecipeState.
        /// </summary>
        internal static class RecipeState
        {
            internal const int LowLevel = 0;
            internal const int HighLevel = 1;
        }
    }
}
