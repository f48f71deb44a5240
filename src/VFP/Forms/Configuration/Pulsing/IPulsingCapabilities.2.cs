namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the different forms of Pulsing including that which is non-applicable.
    /// </summary>
    public interface IPulsingCapabilities
    {
    }
}
