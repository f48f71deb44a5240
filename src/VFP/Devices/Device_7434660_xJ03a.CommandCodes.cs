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
        }
    }
}
