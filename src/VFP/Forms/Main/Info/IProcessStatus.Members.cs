using System.Collections.Generic;

namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// Query the generator/units being used and retrieve a list of strings appropriate for any process readouts
    /// </summary>
    
    public interface IProcessStatus
    {
        /// <summary>
        /// One string per process readout label.
        /// </summary>
        List<string> GetProcessStatusStrings();
    }
}
