namespace VFP.Driver
{
    /// <summary>
    /// Stores all device-specific commands and functionalities.
    /// </summary>
    public abstract partial class AEDevice
    {
    }
}
