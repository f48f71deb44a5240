namespace VFP.Devices
{
    partial class Device_7432011_P00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as ReturnCode.
        /// </summary>
        internal static class ReturnCode
        {
            internal const int SUCCESS = 0;
        }
    }
}
