namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// Interface representing the Delivered Power
    /// </summary>
    public interface IDeliveredPowerDAC
    {
    }
}
