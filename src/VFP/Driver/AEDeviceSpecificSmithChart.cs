namespace VFP.Driver
{
    /// <summary>
    /// Stores all device-specific commands.
    /// </summary>
    public abstract partial class AEDevice
    {
    }
}
