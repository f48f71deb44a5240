namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Statistics mode.
        /// </summary>
        
        public abstract byte StatisticsMode { get; set; }
    }
}
