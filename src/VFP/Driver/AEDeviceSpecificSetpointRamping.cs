using System;

namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Saved ramping setpoint.
        /// </summary>
        
        public abstract UInt32 SavedSetpoint { get; set; }

        /// <summary>
        /// Maximum forward setpoint.
        /// </summary>
        
        public abstract UInt32 MaxForwardSetpoint { get; }

        /// <summary>
        /// Maximum load setpoint.
        /// </summary>
        
        public abstract UInt32 MaxLoadSetpoint { get; }

        /// <summary>
        /// Ramping memory configuration mode.
        /// </summary>
        
        public abstract byte RampingMemoryConfigurationMode { get; set; }

        /// <summary>
        /// Ramping memory mode.
        /// </summary>
        
        public abstract byte RampingMemoryMode { get; }
    }
}
