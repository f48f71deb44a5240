namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        
        /// <summary>
        /// This holds a WatchdogEnableByte value, 0x00 or 0x01.
        /// </summary>
        public abstract byte WatchdogEnable { get; set; }
    }
}
