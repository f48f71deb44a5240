namespace VFP.Devices
{
    partial class Device_7432011_F00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as ProtocolCommandCodes.
        /// </summary>
        internal static class ProtocolCommandCodes
        {
            internal const int CLRFLTS = 0x77;
            internal const int GETFWNUM = 0x82;
            internal const int GETREVNUM = 0xC6;
            internal const int GETSYSSTAT = 0xDC;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnCodes.
        /// </summary>
        internal static class ReturnCodes
        {
            internal const int NO_ERROR = 0;
        }
    }
}
