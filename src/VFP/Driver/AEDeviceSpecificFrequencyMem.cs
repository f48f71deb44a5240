
using VFP;

namespace VFP.Driver
{
    /// <summary>
    /// Partial class with commands and functions that are device specific.
    /// </summary>
    public abstract partial class AEDevice
    {
    }
}
