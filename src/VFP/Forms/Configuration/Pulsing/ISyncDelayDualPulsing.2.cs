namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing  the 3280 Pulse Sync Output Delay
    /// </summary>
    public interface ISyncDelayDualPulsing
    {
    }
}
