using System;


namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Determines whether the debug mode is on.
        /// </summary>
        
        public abstract Boolean FastDAQDebugMode { get; set; }
    }
}
