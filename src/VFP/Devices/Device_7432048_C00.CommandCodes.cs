namespace VFP.Devices
{
    partial class Device_7432048_C00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandByte.
        /// </summary>
        internal static class CommandByte
        {
            internal const int PAGE_ALGO_PARAM = 0x76;
            internal const int POLL_ALGO_PARAM = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as GeneralErrorCode.
        /// </summary>
        internal static class GeneralErrorCode
        {
            internal const int NONE = 0;
        }
    }
}
