using System;

namespace VFP.Driver
{
    /// <summary>
    /// Partial class with commands and functions that are device specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Enable/disable the power load feedback DAC. (Readback)
        /// </summary>
        
        public abstract Boolean PowerLoadBit { get; set; }
    }

    /// <summary>
    /// Byte values under the Power Load Power Reg.
    /// </summary>
    public enum PowerLoadBit
    {
        /// <summary>
        /// Turns off the power load feedback. (Readback)
        /// When off external bias is not reqiured.
        /// </summary>
        Disable = 0,

        /// <summary>
        /// Turns on the power load feedback. (External bias with readback)
        /// When on external bias is required.
        /// </summary>
        Enable = 1,
    }
}
