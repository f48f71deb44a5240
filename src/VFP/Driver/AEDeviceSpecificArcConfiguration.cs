using System;

namespace VFP.Driver
{
    /// <summary>
    /// Partial class with commands and functions that are device specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// The device's arc configuration.
        /// </summary>
        
        public abstract byte ArcConfiguration { get; set; }

        /// <summary>
        /// Arc recovery time.
        /// </summary>
        
        public abstract UInt16 ArcRecoveryTime { get; set; }
    }
}
