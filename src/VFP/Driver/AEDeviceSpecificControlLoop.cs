using System;

namespace VFP.Driver
{
    /// <summary>
    /// Stores all device-specific commands and functionalities.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// The matching enum values are 0 for disable and 1 for enable.
        /// </summary>
        public abstract Boolean LoopDisableBit { get; set; }

        /// <summary>
        /// This is a 16-bit DAC value that the loop operation page uses when the loop is disabled.
        /// </summary>
        public abstract UInt16 LoopConstDAC { get; set; }
    }

    /// <summary>
    /// Enable and Disable the control loop
    /// </summary>
    public enum ControlLoopDisableEnableBit
    {
        /// <summary>
        /// Bit value to disable the control loop.
        /// </summary>
        Disable = 0,
        
        /// <summary>
        /// Bit value to enable the control loop.
        /// </summary>
        Enable = 1,
    }
}
