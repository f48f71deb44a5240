
namespace VFP.Driver
{
    /// <summary>
    /// Stores device-spceific commands.
    /// </summary>
    public abstract partial class AEDevice
    {
    }
}
