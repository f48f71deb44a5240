namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// Interface representing the Forward Power ADC
    /// </summary>
    public interface IForwardPowerDAC
    {
    }
}
