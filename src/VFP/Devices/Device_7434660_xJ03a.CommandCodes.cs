namespace VFP.Devices
{
    partial class Device_7434660_xJ03a
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as CommandByte.
        /// </summary>
        internal static class CommandByte
        {
            internal const int POLL_ACT_FREQ = 0x93;
            internal const int POLL_POWER_PFWD = 0xA5;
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
