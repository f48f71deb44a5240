using System;

namespace VFP.Driver
{
    /// <summary>
    /// Stores all device-specific commands and functionlities.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Current date & time with which the devices Real-Time-Clock is set.
        /// </summary>
        
        public abstract DateTime TimeAndDate { get; set; }
    }
}
