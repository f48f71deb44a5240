namespace VFP.Devices
{
    partial class Device_7432011_G00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as ProtocolCommandCodes.
        /// </summary>
        internal static class ProtocolCommandCodes
        {
            internal const int SETPOINT = 0x76;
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
