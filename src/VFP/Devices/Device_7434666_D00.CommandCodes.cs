namespace VFP.Devices
{
    partial class Device_7434666_D00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as StatusCode.
        /// </summary>
        internal static class StatusCode
        {
            internal const int SC_OK = 0;
        }
    }
}
