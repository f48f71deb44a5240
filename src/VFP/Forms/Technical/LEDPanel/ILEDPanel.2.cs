using System.Collections.Generic;

namespace VFP.Forms.Technical.LEDPanel
{
    /// <summary>
    /// Interface representing the LED Panel
    /// </summary>
    public interface ILEDPanel : IBase
    {
        /// <summary>
        /// The results collection stored from various operations of the LED Panel
        /// </summary>
        Dictionary<string, object> PanelResults { get; }
    }
}
