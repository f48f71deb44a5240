using System;


namespace VFP.Driver
{
    /// <summary>
    /// ExternalReadback specific interface.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// External Readback Bias. (External Feedback)
        /// </summary>
        
        public abstract UInt32 ExternalReadbackBias { get; set; }
    }
}
