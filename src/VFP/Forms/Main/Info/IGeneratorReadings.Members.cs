using System.Collections.Generic;

namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// Provides the generator readings as a list of strings
    /// </summary>
    
    public interface IGeneratorReadings
    {
        /// <summary>
        /// Retrive a list of strings appropriate/formatted for any readouts
        /// </summary>
        /// <returns>A collection of strings destined for Generator reading labels</returns>
        List<string> GetGeneratorReadingsStrings();
    }
}
