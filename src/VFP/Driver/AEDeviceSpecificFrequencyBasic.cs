using System;


using VFP;

namespace VFP.Driver
{
    /// <summary>
    /// Partial class with commands and functions that are device specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// The device's operating frequency.
        /// </summary>
        
        public abstract byte RFAppFrequency { get; set; }

        /// <summary>
        /// Low operating frequency.
        /// </summary>
        
        public abstract UInt32 LowFrequency { get; set; }

        /// <summary>
        /// High operating frequency.
        /// </summary>
        
        public abstract UInt32 HighFrequency { get; set; }

        /// <summary>
        /// The device's operating frequency.
        /// </summary>
        
        public abstract UInt32 OperatingFrequency { get; set; }

        /// <summary>
        /// Resonant Frequency
        /// </summary>
        
        public abstract UInt32 ResonantFrequency { get; }

    }
}
