using System.Collections.Generic;

namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// Provides the faults/warnings in a string: "Coldplate Interlock Open", "DCSectionStart", etc.
    /// </summary>
    
    public interface IFaultsWarnings
    {
        //e.g. "CoolingPlate", "Fault 1", Fault 2", "Warning 1", etc.
        /// <summary>
        /// Get fault/warning strings for any generator/units being used
        /// </summary>
        /// <returns>A collection of strings destined for Fault/Warning labels</returns>
        List<string> GetFaultWarningStrings();

        /// <summary>
        /// Returns the comm status of the clear request; the strings from GetFaultWarningStrings
        /// must be read again to see the result.
        /// </summary>
        int ClearFaults();
    }
}
