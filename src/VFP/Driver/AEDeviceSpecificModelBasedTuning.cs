using System;


namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// These are device-specific abstract members, and each model supplies its own storage and
        /// range.
        /// </summary>
        public abstract byte SteadyStateThreshold { get; set; }

        public abstract UInt32 VariableFrequencyHoldTimeMultiLevelPulsing { get; set; }

        public abstract byte AutoEffectorExpedite { get; set; }
    }
}
