using System.Collections.Generic;

namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// Provides information about any units associated with the generator
    /// </summary>
    
    public interface IUnitInfo
    {
        /// <summary>
        /// One string per unit associated with the generator, for the device info labels.
        /// </summary>
        List<string> GetDeviceInfoStrings();
    }
}
