namespace VFP.Devices
{
    partial class Device_7432048_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AECommands.
        /// </summary>
        internal static class AECommands
        {
            internal const int ColdfireMeasurement = 0xD0;
            internal const int ComParam = 0xD4;
            internal const int MaskedFault = 0xD6;
            internal const int ReadRTC = 0xD7;
            internal const int AeModeStats = 0xDC;
        }
    }
}
