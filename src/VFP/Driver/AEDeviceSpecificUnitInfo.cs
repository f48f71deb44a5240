namespace VFP.Driver
{
    /// <summary>
    /// Partial class defining all commands and functionalities that are device-specific.
    /// </summary>
    public abstract partial class AEDevice
    {
        /// <summary>
        /// Model
        /// </summary>
        /// <returns>The model string.</returns>
        public abstract string Model();
        
    }
}
