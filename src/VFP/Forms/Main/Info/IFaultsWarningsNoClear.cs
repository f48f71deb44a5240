using System.Collections.Generic;

namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// For units whose faults cannot be cleared from the panel; it offers the same read as
    /// IFaultsWarnings without ClearFaults.
    /// </summary>
    public interface IFaultsWarningsNoClear
    {
        /// <summary>
        /// Get fault/warning strings for any generator/units being used
        /// </summary>
        /// <returns>A collection of strings destined for Fault/Warning labels</returns>
        List<string> GetFaultWarningStrings();
    }
}
