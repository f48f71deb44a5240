using System;


namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        
        public abstract UInt32 LoadPowerLimit { get; set; }  
        
        public abstract UInt32 ForwardPowerLimit { get; set; }      
        /// <summary>
        /// These maximums are read-only and bound the limits that can be set above them.
        /// </summary>
        public abstract UInt32 MaxLoadPower { get; }            
        public abstract UInt32 MaxForwardPower { get; }             
    }
}
