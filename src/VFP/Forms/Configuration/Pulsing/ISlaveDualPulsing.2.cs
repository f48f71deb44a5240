namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the Slave option for Dual Pulsing
    /// </summary>
    public interface ISlaveDualPulsing
    {
    }
}
