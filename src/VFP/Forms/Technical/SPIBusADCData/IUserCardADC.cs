namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// Interface representing the User Card ADC
    /// </summary>
    public interface IUserCardADC
    {
    }
}
