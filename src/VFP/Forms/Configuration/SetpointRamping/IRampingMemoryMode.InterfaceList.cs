using VFP.Forms.Configuration.Watchdog;

namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// Interface representing the Ramping Mode
    /// </summary>
    public partial interface IRampingMemoryMode : IRampingMode
    {
    }
}
