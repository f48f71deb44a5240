namespace VFP.Devices
{
    partial class Device_7434676_A00
    {
        /// <summary>
        /// AE Bus codes of this device that its methods name as AEBusCmdLib.
        /// </summary>
        internal static class AEBusCmdLib
        {
            internal const int cmdReadTemperatureE4 = 0xE4;
            internal const int cmdFrequencyControlF8 = 0xF8;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as SleException.
        /// </summary>
        internal static class SleException
        {
            internal const int SLE_NO_ERROR = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as StatusCode.
        /// </summary>
        internal static class StatusCode
        {
            internal const int Success = 0;
        }

        /// <summary>
        /// AE Bus codes of this device that its methods name as aeBusCommand.
        /// </summary>
        internal static class aeBusCommand
        {
            internal const int ReadParameter = 0xF8;
        }
    }
}
