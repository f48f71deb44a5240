namespace VFP.Devices
{
    partial class Device_7434725_B00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEErrorCodes.
        /// </summary>
        internal static class AEErrorCodes
        {
            internal const int AE_SUCCESS = 0;
        }
    }
}
