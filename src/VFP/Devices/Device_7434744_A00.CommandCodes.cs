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
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ErrorCode.
        /// </summary>
        internal static class ErrorCode
        {
            internal const int No_Error = 0;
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
