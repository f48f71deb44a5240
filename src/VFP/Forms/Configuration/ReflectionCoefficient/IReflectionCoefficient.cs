namespace VFP.Forms.Configuration.ReflectionCoefficient
{
    /// <summary>
    /// Interface representing the CEX Reflection Coefficient
    /// </summary>
    public interface IReflectionCoefficient : IBase
    {
        /// <summary>
        /// Restores the Magnitude setting to a factory default of 70%
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefaultMagnitude();
        /// <summary>
        /// Restores the Phase setting to a factory default of 0 degrees
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefaultPhase();
    }
}
