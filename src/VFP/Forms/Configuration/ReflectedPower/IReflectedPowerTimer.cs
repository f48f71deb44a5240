using System.Collections.Generic;

namespace VFP.Forms.Configuration.ReflectedPower
{
    /// <summary>
    /// Interface representing the Reflected Power interface
    /// </summary>
    public interface IReflectedPowerTimer : IBase
    {
        /// <summary>
        /// Gets the reflected power limit
        /// </summary>
        /// <param name="limit">list of limits; {current limit, default limit, max limit, min limit}</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int GetReflectedPowerLimit(ref List<int> limit);
        /// <summary>
        /// Restores the factory default reflected power limit
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        int RestoreFactoryDefaultLimit();
        /// <summary>
        /// Sets the reflected power limit
        /// </summary>
        /// <param name="limit">limit to be set</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetReflectedPowerLimit(int limit);
    }
}
