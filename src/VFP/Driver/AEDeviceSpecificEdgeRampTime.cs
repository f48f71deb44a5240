namespace VFP.Driver
{
    /// <summary>
    /// Partial class with commands and functions that are device specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Edge ramping time of the device.
        /// </summary>
        
        public abstract byte EdgeRampTime { get; set; }
    }
}
