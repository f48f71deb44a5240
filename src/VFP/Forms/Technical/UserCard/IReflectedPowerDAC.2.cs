namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// Interface representing the Reflected Power ADC
    /// </summary>
    public interface IReflectedPowerDAC
    {
    }
}
