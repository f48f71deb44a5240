using System.Collections.Generic;

namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// Provides the statistics in a string (ie: "Interal Statistics:...) for the internal statistics for the generator and 
    /// the Multichannel Modules.
    /// </summary>
    public interface IFenneRo
    {
        /// <summary>
        /// Query the generator/units being used and retrieve a list of strings to add to into a statistics label.
        /// </summary>
        /// <returns>A collection of string destined for Statistics labels</returns>
        List<string> GetSystemStatisticsStrings();
        /// <summary>
        /// Each list holds one string per statistics label, in the same form as the system
        /// statistics.
        /// </summary>
        List<string> GetColdplateStatisticsStrings();
        /// <summary>
        /// Fault statistics come back as label strings, separate from the live fault list in
        /// IFaultsWarnings.
        /// </summary>
        List<string> GetFaultStatisticsStrings();
        List<string> GetWarningStatisticsStrings();
    }
}
