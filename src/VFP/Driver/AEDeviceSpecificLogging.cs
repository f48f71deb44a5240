namespace VFP.Driver
{
    /// <summary>
    /// Partial class stores all device-specific commands.
    /// </summary>
    public abstract partial class AEDevice
    {
    }
}
